/*
 * On each Fire1 press, plays both muzzle flashes and casts a ray from the camera's forward up to
 * range; a hit on a Target-tagged object spawns an impact effect and damages a Target.
 */
using UnityEngine;
using UnityEngine.UI;

public class fireCanon : MonoBehaviour
{
    public GameObject canon1;
    public GameObject canon2;
    public Camera camera;
    public ParticleSystem muzzleFlash;
    public ParticleSystem muzzleFlash2;
    public GameObject impactEffect;
    public Target target;
    public int damage = 10;
    public float range = 100f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Shoot();
        }
    }

    void Shoot(){
        muzzleFlash.Play();
        muzzleFlash2.Play();
        RaycastHit hit;
        if(Physics.Raycast(this.camera.transform.position, this.camera.transform.forward, out hit, range)){
            if(hit.transform.tag == "Target")
            {
                GameObject impact = Instantiate(impactEffect, hit.point, Quaternion.LookRotation(hit.normal));
                Destroy(impact, 1.5f);
                // Damage goes to the assigned target field, not to a component of the hit object.
                target.takeDamage(damage);
            }

        }
    }
}
