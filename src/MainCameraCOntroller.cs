using UnityEngine;

/// <summary>
/// Rotates the player and the Target from the mouse axes while the pointer is in the region with x
/// above 600 and y above 260. It records an anchor on entering the region and rotates once the
/// pointer moves more than touchDistance from it. Pitch is clamped to ±35 degrees. Target is moved
/// onto CamPosAtRotation every frame, whether or not rotation happens.
/// </summary>
public class MainCameraCOntroller : MonoBehaviour
{
    public Transform player, Target, CamPosAtRotation;
    private float mouseX;
    private float mouseY, mouseX1, mouseY1;
    private float xinc, yinc, tx, tz;
    public float RotationSpeed = 5f, touchDistance = 5f;
    public bool isbutton=true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.mousePosition.x > 600)
        {
            if(Input.mousePosition.y > 260)
            {
                // Zero for both coordinates means no anchor, so this frame records one instead of
                // rotating.
                if (tx == 0 && tz == 0)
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
                // Dropping below y 260 clears the anchor exactly as leaving x 600 does.
                tx = 0;
                tz = 0;
                isbutton = false;
            }
        }
        else
        {
            tx = 0;
            tz = 0;
            isbutton = false;
        }
        Target.transform.position = CamPosAtRotation.transform.position;

    }
    void camControl()
    {
        mouseX += Input.GetAxis("Mouse X") % 2 * RotationSpeed;
        mouseY += Input.GetAxis("Mouse Y") % 2 * RotationSpeed;
        mouseY = Mathf.Clamp(mouseY, -35, 35);
        player.rotation = Quaternion.Euler(0, mouseX, 0);
        Target.rotation = Quaternion.Euler(-mouseY, mouseX, 0);
        // The difference is between quaternion y components, not angles; both rotations share the
        // yaw mouseX, so it is zero at zero pitch and small otherwise.
        player.Rotate(0, Target.rotation.y - player.rotation.y, 0);
    }
}
