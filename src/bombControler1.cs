using UnityEngine;

/// <summary>
/// Flies along gaint's forward at 20 units per second and is destroyed on any trigger contact.
/// </summary>
public class bombControler1 : MonoBehaviour
{
    private Rigidbody rig;
    public GameObject gaint;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(gaint.transform.forward * 20 * Time.deltaTime, Space.World);
        // Time.fixedTime counts from game start, not from spawn, so after 30 seconds any new bomb
        // is destroyed at once.
        if (Time.fixedTime > 30)
        {
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {

        Destroy(this.gameObject);
    }
}
