/*
 * Drives the player's Rigidbody from ButtonController flags. It applies one upward force per
 * airborne phase when isground is cleared, and moves along ch's forward while isrun is set. Speed
 * is 2 while firing and 5 otherwise. Meat pickups add to a score shown in kilograms.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayermovementController : MonoBehaviour
{
    public int speed = 5;
    private Rigidbody rig;
    public Transform ch;
    bool isjump = true;
    public ButtonController bc;
    public Text meattext;
    int mscore;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody>();
        bc = FindObjectOfType<ButtonController>();
    }

    // Update is called once per frame
    void Update()
    {
        // isjump allows a single AddForce until a "Ground" collision resets it.
        if(!bc.isground && isjump)
        {
            rig.AddForce(0, 500, 0);
            isjump = false;
        }
        if (bc.isrun)
        {
            transform.Translate(ch.transform.forward * Time.deltaTime * speed, Space.World);
        }
        if (bc.isfire)
        {
            // Speed is set after this frame's movement, so the change applies from the next frame.
            speed = 2;
        }
        else
        {
            speed = 5;
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "Ground")
        {
            bc.isground = true;
            isjump = true;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "MeatPiece")
        {
            Destroy(other.gameObject);
            // Each piece adds 10, e.g. three pickups show "30 kg".
            mscore = mscore + 10;
            meattext.text = mscore.ToString() + " kg";
        }

    }
}
