using UnityEngine;

/// <summary>
/// Pushes its Rigidbody by dir every frame and is destroyed on any trigger contact.
/// </summary>
public class bombcontroller : MonoBehaviour
{
    private Rigidbody rig;
    private float x, z;
    private Vector3 dir;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // dir is never assigned here, so the force stays zero.
        rig.AddForce(dir);
    }

    private void OnTriggerEnter(Collider other)
    {
        
        Destroy(this.gameObject);
    }
}
