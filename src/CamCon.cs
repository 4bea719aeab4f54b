/*
 * Rotates the player's yaw and the Target's pitch and yaw from the mouse axes, but only while the
 * pointer is right of x = 600. tx and tz hold the pointer position where it entered that region,
 * with zero meaning no anchor. Rotation starts once the pointer has moved more than touchDistance
 * from the anchor, and moving left of 600 clears the anchor.
 */
using UnityEngine;

public class CamCon : MonoBehaviour
{
    public Transform player, Target, CamPosAtRotation;
    private float mouseX;
    private float mouseY, mouseX1,mouseY1;
    private float xinc, yinc, tx, tz;
    public float RotationSpeed = 5f, touchDistance = 0.14f;
    public bool isbutton = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.mousePosition.x > 600)
        {
            // The first frame in the region records the anchor and does not rotate.
            if(tx == 0 && tz == 0)
            {
                isbutton = true;
                tx = Input.mousePosition.x;
                tz = Input.mousePosition.y;
            } 
            else if ((Mathf.Abs(tx - Input.mousePosition.x) > touchDistance || Mathf.Abs(tz - Input.mousePosition.y) > touchDistance))
            {
                if (isbutton)
                {
                    camControl();

                }

            }
        }
        else
        {
            tx = 0;
            tz = 0;
            isbutton = false;
        }
    }
    void camControl()
    {
        // The % 2 keeps each frame's axis value within (-2, 2) before scaling, e.g. 2.5 becomes
        // 0.5, then 2.5 degrees at RotationSpeed 5.
        mouseX += Input.GetAxis("Mouse X") % 2 * RotationSpeed;
        mouseY += Input.GetAxis("Mouse Y") % 2 * RotationSpeed;
        mouseY = Mathf.Clamp(mouseY, -35, 90);
        player.rotation = Quaternion.Euler(0, mouseX, 0);
        Target.transform.position = CamPosAtRotation.transform.position;
        // Pitch is negated so that moving the mouse up tilts the Target up.
        Target.rotation = Quaternion.Euler(-mouseY, mouseX, 0);
    }
}
