using UnityEngine;

/// <summary>
/// Flies along gaint's forward at 20 units per second and is destroyed on any trigger contact.
/// </summary>
public class bombControler1 : MonoBehaviour
{
    private Rigidbody rig;
    public GameObject gaint;
    private float born;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody>();
        born = Time.fixedTime;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(gaint.transform.forward * 20 * Time.deltaTime, Space.World);
        // Lives 30 seconds from its spawn.
        if (Time.fixedTime - born > 30)
        {
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {

        Destroy(this.gameObject);
    }
}
