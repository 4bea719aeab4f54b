using UnityEngine;

/// <summary>
/// Same timed shooter as Enemy, without the spin.
/// </summary>
public class Up_daown_Enemy_script : MonoBehaviour
{
public GameObject bpos;
public GameObject bullet;
float f;
    // Start is called before the first frame update
    void Start()
    {
        f=Time.fixedTime+3;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(f<=Time.fixedTime){
            f=Time.fixedTime+3;
            Instantiate(bullet.transform,bpos.transform.position,bpos.transform.rotation);
        }
    }
}
