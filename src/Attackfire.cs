/*
 * Fires a raycast from spoint along the camera's forward direction, at most once every 0.2 seconds
 * of Time.fixedTime, while ButtonController.isfire is set. A hit on an object tagged "Target"
 * spawns impactEffect and takes LoadPortalManager.enemydamage off that object's enemyHealthbar; at
 * zero or below the object is destroyed and a meat object is spawned in its place. Any other hit
 * spawns impactEffect1 instead. Both kinds of impact effect are destroyed after one second.
 */
using UnityEngine;

public class Attackfire : MonoBehaviour
{
    public int damage = 10;
    public float range = 100f;

    public Camera camera;
    public GameObject spoint;
    public GameObject impactEffect;
    public GameObject impactEffect1;
    private ButtonController bt;
    public GameObject meat;
    /// <summary>
    /// Earliest Time.fixedTime at which the next shot may fire.
    /// </summary>
    private float ftime;
    private enemyHealthbar heal;
    // Start is called before the first frame update
    void Start()
    {
        bt = FindObjectOfType<ButtonController>();
        heal = FindObjectOfType<enemyHealthbar>();
    }

    // Update is called once per frame
    void Update()
    {
        
        if (bt.isfire && ftime < Time.fixedTime)
        {
            // Cooldown example: a shot at 3.0 sets ftime to 3.2, so frames before 3.2 skip Shoot
            // even with isfire held.
            ftime = Time.fixedTime + 0.2f;
            Shoot();
        }

    }
    void Shoot()
    {
        RaycastHit hit;
        if(Physics.Raycast(spoint.transform.position, camera.transform.forward, out hit, range))
        {
            if (hit.transform.tag == "Target")
            {
                LoadPortalManager p = FindObjectOfType<LoadPortalManager>();
                int v = p.enemydamage;
                GameObject impactGo = Instantiate(impactEffect, hit.point, Quaternion.LookRotation(hit.normal));
                Destroy(impactGo, 1f);

                hit.transform.gameObject.GetComponent<enemyHealthbar>().reduceHealth(v);
                // The slider is read after reduceHealth, so the reduction from this shot is
                // included.
                if (hit.transform.gameObject.GetComponent<enemyHealthbar>().healthbar.value <= 0)
                {
                    Destroy(hit.transform.gameObject);
                    // Destroy takes effect at the end of the frame, so hit.transform.position is
                    // still readable here.
                    Instantiate(meat, hit.transform.position, Quaternion.LookRotation(hit.normal));
                }

            } else
            {
                GameObject impactGo = Instantiate(impactEffect1, hit.point, Quaternion.LookRotation(hit.normal));
                Destroy(impactGo, 1f);
            }
        }

    }

}
