/*
 * Casts a ray from the camera on each Shoot call and spawns a blood effect on Target-tagged hits
 * or a sand effect on anything else, each removed after 0.8 seconds.
 */
using UnityEngine;

public class jumboCanon : MonoBehaviour
{
    public GameObject bloodEffect;
    public GameObject sandEffect;
    public Camera maincamera;
    public touchField touch1;
    public float range = 100f;
    bool isfire = true;
    float time = 100f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Shoot(){
        if(isfire){
            // Clearing isbutton stops touchField's camera rotation until the pointer leaves its
            // right-side region and returns.
            touch1.isbutton = false;
            RaycastHit hit;
            if(Physics.Raycast(maincamera.transform.position, maincamera.transform.forward, out hit, range)){
            
                if(hit.transform.tag == "Target"){
                    GameObject impact = Instantiate(bloodEffect, hit.point, Quaternion.LookRotation(hit.normal));
                    Destroy(impact, 0.8f);
                }else {
                    GameObject impact = Instantiate(sandEffect, hit.point, Quaternion.LookRotation(hit.normal));
                    Destroy(impact, 0.8f);
                }

            }

        }
    }
}
