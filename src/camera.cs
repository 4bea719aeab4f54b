using UnityEngine;

public class camera : MonoBehaviour
{
    // Start is called before the first frame update
    public Transform player;
    public Transform Target;
    float mouseX;
    float mouseY;
    public float RotationSpeed = 1;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        camControl();
    }

    void camControl(){
        // Keeps total yaw and pitch, so the rotations are set outright each frame.
        mouseX += Input.GetAxis("Mouse X") * RotationSpeed;
        mouseY += Input.GetAxis("Mouse Y") * RotationSpeed;
        // Pitch is limited to -35..60 and applied without negation, so moving the mouse up tilts
        // the target down.
        mouseY = Mathf.Clamp(mouseY, -35, 60);
        player.rotation = Quaternion.Euler(0, mouseX, 0);
        Target.rotation = Quaternion.Euler(mouseY, mouseX, 0);
    }
}
