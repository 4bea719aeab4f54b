/*
 * Rotates the player's yaw and the Target's pitch and yaw from the mouse axes while the pointer is
 * right of x = 600. Rotation starts on the frame after an anchor is recorded. fire() turns
 * rotation off until the pointer goes back left of 600, which resets the anchor and re-enables
 * rotation.
 */
using UnityEngine;

public class touchScreenRotstion : MonoBehaviour
{
    public Transform player, Target;
    private float mouseX;
    private float mouseY, mouseX1, mouseY1;
    private float xinc, yinc, tx, tz;
    public float RotationSpeed = 5f;
    private bool isbutton  = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.mousePosition.x > 600) 
        {
            if(isbutton && (tx!=0 || tz != 0))
            {
                camControl();
            }
            else
            {
                tx = Input.mousePosition.x;
                // Input.mousePosition has z 0, so only tx marks the anchor; x above 600 makes it
                // nonzero.
                tz = Input.mousePosition.z;
            }
            
        }
        else
        {
            tx = 0;
            tz = 0;
            isbutton = true;
        }
    }
    void camControl()
    {
        mouseX += Input.GetAxis("Mouse X") % 2 * RotationSpeed;
        mouseY += Input.GetAxis("Mouse Y") % 2 * RotationSpeed;
        // Pitch is clamped to -35..90 degrees and applied unnegated to the Target.
        mouseY = Mathf.Clamp(mouseY, -35, 90);
        player.rotation = Quaternion.Euler(0, mouseX, 0);
        Target.rotation = Quaternion.Euler(mouseY, mouseX, 0);
    }
    /// <summary>
    /// Stays in effect until the pointer is at x 600 or less.
    /// </summary>
    public void fire()
    {
        isbutton = false;
    }
}
