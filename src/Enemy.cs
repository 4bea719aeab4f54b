using UnityEngine;

/// <summary>
/// Spins continuously and fires one bullet every 3 seconds from bpos.
/// </summary>
public class Enemy : MonoBehaviour
{public GameObject bpos;
public GameObject bullet;
float f;
    // Start is called before the first frame update
    void Start()
    {
        // The first shot comes 3 seconds after Start.
        f=Time.fixedTime+3;
    }

    // Update is called once per frame
    void Update()
    {
        // 10 degrees per frame, so spin speed follows frame rate.
        transform.Rotate(0,0,10);
        if(f<=Time.fixedTime){
            f=Time.fixedTime+3;
            Instantiate(bullet.transform,bpos.transform.position,bpos.transform.rotation);
        }
    }
}
