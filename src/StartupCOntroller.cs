using UnityEngine;

/// <summary>
/// Intro timer: after half the delay it slides tobj, after the whole delay it opens the story
/// panel.
/// </summary>
public class StartupCOntroller : MonoBehaviour
{   public GameObject story;
    public GameObject tobj;
    float t;
    // Start is called before the first frame update
    void Start()
    {
        // t is absolute time, so half the delay is t-5, 5 seconds after Start.
        t=Time.fixedTime+10;
    }

    // Update is called once per frame
    void Update()
    {    if(Time.fixedTime>(t-5)){
        // 5 world units per frame, with no time scaling.
        tobj.transform.Translate(5,0,0,Space.World);
    }
        
        if(Time.fixedTime>t){
            
           story.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
