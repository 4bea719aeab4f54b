/*
 * Shows or hides a gun with G, places it on the left or right mount with L or R, and fires bullets
 * from bpos with F while the gun is shown. All keys are read with GetKey, so gb and bt hold the
 * next fixedTime at which each action is allowed, which rate-limits held keys.
 */
using UnityEngine;

public class Gun_manager : MonoBehaviour
{
   
    public GameObject gun;
    public Transform lp,rp;
    public GameObject bullet;
    public GameObject bpos;
    bool g;
    public bool l;
    public float gb;
    /// <summary>
    /// Starts negative so the first F press fires at once; each shot then sets bt one second ahead.
    /// </summary>
    public float bt=-2;
    // Start is called before the first frame update
    void Start()
    {   g=false;
        gun.SetActive(false);
        gun.transform.position=lp.position;
        gun.transform.rotation=Quaternion.identity;
        
    }

    // Update is called once per frame
    void Update()
    {

            if(Input.GetKey(KeyCode.G)  && Time.fixedTime > gb ){
                gb=Time.fixedTime +0.3f;
                if(g){
                    g=false;

                }
                else{
                    g=true;
                }
                gun.SetActive(g);

            }
        if(g)
        {
            if(Input.GetKey(KeyCode.L)){
                l=true;
                gun.transform.rotation=Quaternion.identity;
                gun.transform.position=lp.position;
                
            }
            else if(Input.GetKey(KeyCode.R)){
                l=false;
                gun.transform.rotation=Quaternion.Euler(180,0,180);
                gun.transform.position=rp.position;
                
            }
            if(Input.GetKey(KeyCode.F) && Time.fixedTime > bt ){
                bt=Time.fixedTime +1;
                Instantiate(bullet.transform ,bpos.transform.position,bpos.transform.rotation);
            }
        }
    }
}
