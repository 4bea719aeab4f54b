using UnityEngine;

/// <summary>
/// Same bobbing as Move_down, with its own tags and a speed set in the inspector.
/// </summary>
public class Move_up : MonoBehaviour
{   float st;
    public float ms=0.03f;
    // Start is called before the first frame update
    void Start()
    {
        // The first flip is 4 seconds after this object starts, then every 4 seconds.
        st=Time.fixedTime+4;
    }

    // Update is called once per frame
    void Update()
    {
        if(Time.fixedTime >=st){
            ms*=-1;
            st+=4;
        }
        if(gameObject.tag=="moveup")
        transform.Translate(0,ms,0);
        if(gameObject.tag=="movedown")
        transform.Translate(0,-1*ms,0);
    }
}
