/*
 * Pushes a Rigidbody with force from the virtual joystick, turned to the camera's heading; it
 * tracks contact for jumping, slows movement in water triggers and removes coins it touches.
 */
using UnityEngine;

public class charmovement : MonoBehaviour
{
    private Rigidbody controller;
    public VirtualjoyStick joyStick;
    private Transform camTransform;
    public float moveSpeed = 20;
    public float drag = 0.5f;
    public float terminalRotationSpeed = 25.0f;
    public float jumpPower = 500;
    public bool jump = true;
    private coinImmision coinIm;
    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<Rigidbody>();
        controller.maxAngularVelocity = terminalRotationSpeed;
        controller.drag = drag;
        camTransform = Camera.main.transform;
        coinIm = GetComponent<coinImmision>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 inputDir = Vector3.zero;
        if(joyStick.InputDirection != Vector3.zero)
        {
            inputDir = joyStick.InputDirection;
        }

        Vector3 camDir = camTransform.TransformDirection(inputDir);
        camDir = new Vector3(camDir.x, 0, camDir.z);
        // Dropping y and rescaling keeps the force flat on the ground and proportional to stick
        // deflection even when the camera is pitched, so half deflection gives half of moveSpeed.
        camDir = camDir.normalized * inputDir.magnitude;
        controller.AddForce(camDir * moveSpeed);
        
    }

    void OnCollisionEnter(Collision other)
    {
        // Any collision sets jump and any exit clears it, so Jump only pushes while touching
        // something.
        jump = true;
    }
    void OnCollisionExit(Collision other)
    {
        jump = false;
    }


    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Water")
        {
            moveSpeed = 2;
            jumpPower = 100;
        }
        if(other.tag == "coin")
        {
            Destroy(other.gameObject);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Water")
        {
            // Exit restores the fixed values 20 and 500, not whatever the inspector set.
            moveSpeed = 20;
            jumpPower = 500;
        }
    }

    public void Jump()
    {
        if (jump)
        {
            controller.AddForce(Vector3.up * jumpPower);
        }
    }
}
