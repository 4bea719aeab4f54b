/*
 * Rotates a player's yaw and a target's pitch and yaw from mouse motion while the pointer is right
 * of x 600 pixels. The first frame there records an anchor and arms isbutton. Later frames rotate
 * only after the pointer strays more than touchDistance from it, and moving left of 600 disarms
 * and clears the anchor.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class touchField : MonoBehaviour
{
    // Start is called before the first frame update
    public Transform player;
    public Transform Target;
    float mouseX;
    float mouseY;
    public float RotationSpeed = 5f;
    float mouseX1;
    float mouseY1;
    float xinc;
    float yinc;
    public bool isbutton = true;
    float tx = 0;
    public float touchDistance = 0.14f;
    float tz = 0;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.mousePosition.x > 600f ){
            
            if (tx == 0f && tz == 0f){
                isbutton = true;
                tx = Input.mousePosition.x;
                tz = Input.mousePosition.y;
            }else{
                if(Mathf.Abs(tx - Input.mousePosition.x) > touchDistance || Mathf.Abs(tz - Input.mousePosition.y) > touchDistance){
                    if(isbutton){
                        camControl();
                    }
                }
            }
        }else{
            tx = 0f;
            tz = 0f;
            isbutton = false;
        }
    }

    void camControl(){
        // The remainder keeps each axis reading within plus or minus 2 with its sign, so 3.5
        // becomes 1.5.
        mouseX += Input.GetAxis("Mouse X")%2 * RotationSpeed;
        mouseY += Input.GetAxis("Mouse Y")%2 * RotationSpeed;
        mouseY = Mathf.Clamp(mouseY, -35, 90);
        player.rotation = Quaternion.Euler(0, mouseX, 0);
        Target.rotation = Quaternion.Euler(-mouseY, mouseX, 0);
    }
}
