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
        // Switch times are absolute game times 4, 8, 12 and so on, not times since this object was
        // made.
        st=4;
    }

    // Update is called once per frame
    void Update()
    {
        // If more than one switch time has passed, it flips only once per frame until it catches
        // up.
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
