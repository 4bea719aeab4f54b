/*
 * Moves this object in local space from joystick.InputDirection and sets the Run, Walk or Idle
 * Animator bools. A nearly full forward push runs; no input idles. Any other input walks with each
 * axis snapped to a unit step.
 */
using UnityEngine;

public class moveunityChain : MonoBehaviour
{

    public VirtualjoyStick joystick;
    private Animator anim;
    public float speed = 0.2f;
    public Camera main;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        float hori = joystick.InputDirection.x;
        float vertic = joystick.InputDirection.z;
        // Running keeps the analog sideways value but moves forward at 3.2 times speed.
        if(vertic >= .9f)
        {
            transform.Translate(hori*speed, 0, 3.2f * speed);
            anim.SetBool("Run", true);
            anim.SetBool("Walk", false);
            anim.SetBool("Idle", false);
        } else if(vertic == 0 && hori == 0)
        {
            anim.SetBool("Run", false);
            anim.SetBool("Walk", false);
            anim.SetBool("Idle", true);
        }else
        {
            // Scaling by 10 and truncating makes values below 0.1 become 0, and zero is then
            // treated as negative, e.g. hori 0.05 gives h = -1.
            int h = (int)(hori *10);
            int v = (int)(vertic * 10);
            if (h > 0)
            {
                h = 1;
            } 
            else
            {
                h = -1;
            }
            // Likewise vertic 0 with some sideways input gives v = -1, a step backward.
            if(v > 0)
            {
                v = 1;
            } 
            else
            {
                v = -1;
            }
            transform.Translate(h * speed, 0, v * speed);
            anim.SetBool("Run", false);
            anim.SetBool("Walk", true);
            anim.SetBool("Idle", false);
        }
        
            

    }
}
