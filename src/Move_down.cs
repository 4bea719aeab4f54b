using UnityEngine;

/// <summary>
/// Moves along y and reverses every 4 seconds; the tag picks the starting direction.
/// </summary>
public class Move_down : MonoBehaviour
{
    float st;
    float ms=0.05f;
    // Start is called before the first frame update
    void Start()
    {
        // The first switch is 4 seconds after this object starts, then every 4 seconds.
        st=Time.fixedTime+4;
    }

    // Update is called once per frame
    void Update()
    {
        if(Time.fixedTime >=st){
            ms*=-1;
            st+=4;
        }
        if(gameObject.tag=="enemyup")
        transform.Translate(0,ms,0);
        if(gameObject.tag=="enemydown")
        transform.Translate(0,-1*ms,0);
    }
}
