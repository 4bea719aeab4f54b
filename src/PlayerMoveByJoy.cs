/*
 * Drives a character from two on-screen joysticks: the first moves the object in local space and
 * picks an animator state, the second yaws the object and pitches the camera, all as per-frame
 * steps not scaled by frame time.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMoveByJoy : MonoBehaviour
{
    public JoyStickLoad joystick;
    public JoyStickLoad joystick1;
    public Camera cam;
    private Animator anim;
    public float speed = 0.2f;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        float h = joystick.InputDirection.x;
        float v = joystick.InputDirection.z;
        transform.Translate(h * speed, 0f, v * speed);
        // Either axis beyond 0.5 means Run, both within 0.0001 of zero mean Ready, and anything
        // between means Walk; for example h 0.3, v 0.2 gives Walk.
        if (h > 0.5f || v > 0.5f || h<-0.5f || v<-0.5f)
        {
            anim.SetBool("Run", true);
            anim.SetBool("WAlk", false);
            anim.SetBool("Ready", false);
        }else if(h<0.0001f && h>-0.0001f && v<0.0001f && v>-0.0001f)
        {
            anim.SetBool("Run", false);
            anim.SetBool("WAlk", false);
            anim.SetBool("Ready", true);
        }
        else
        {
            anim.SetBool("Run", false);
            anim.SetBool("WAlk", true);
            anim.SetBool("Ready", false);
        }
        float h1 = joystick1.InputDirection.x;
        float v1 = joystick1.InputDirection.z;
        // Turning is skipped once vertical input reaches 0.5 either way, but the camera pitch
        // below still applies.
        if(v1<0.5f && v1 > -0.5f)
            transform.Rotate(0f, h1 * 5f, 0f);
        Debug.Log(h+" "+v);
        cam.transform.Rotate( -v1 *2f,0f ,0f );

        
    }
}
