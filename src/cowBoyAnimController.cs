/*
 * Maps the virtual joystick to walk and idle animator bools, using one set of bools in unarmed
 * mode and an s_-prefixed set in weapon mode. Human and Wepon switch the mode, clear the other
 * mode's bools and raise a transition bool.
 */
using UnityEngine;

public class cowBoyAnimController : MonoBehaviour
{
    // Start is called before the first frame update
    public VirtualjoyStick joystick;
    bool wepon;
    Animator Anim;
    void Start()
    {
        Anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 inputDir = Vector3.zero;
        if(joystick.InputDirection != Vector3.zero)
        {
            inputDir = joystick.InputDirection;
        }
        float x = inputDir.x;
        float z = inputDir.z;

        if(!wepon){
            // Forward wins whenever z is nonzero, so backward plays only for pure left input:
            // (-0.5, 0, 0.3) walks forward, (-0.5, 0, 0) walks back.
            if (x > 0 || z!=0){
                Anim.SetBool("walk_f", true);
                Anim.SetBool("idle", false);
                Anim.SetBool("walk_b", false);
            }
            else if(x < 0){
                Anim.SetBool("walk_b", true);
                Anim.SetBool("idle", false);
                Anim.SetBool("walk_f", false);
            }else{
                Anim.SetBool("s_to_h", false);
                Anim.SetBool("idle", true);
                Anim.SetBool("walk_f", false);
                Anim.SetBool("walk_b", false);
            }
        }else if(wepon){
            if (x > 0 || z!=0){
                Anim.SetBool("s_walk_f", true);
                Anim.SetBool("s_idle", false);
                Anim.SetBool("s_walk_b", false);
            }
            else if(x < 0){
                Anim.SetBool("s_walk_b", true);
                Anim.SetBool("s_idle", false);
                Anim.SetBool("s_walk_f", false);
            }else{
                Anim.SetBool("h_to_s", false);
                Anim.SetBool("s_idle", true);
                Anim.SetBool("s_walk_f", false);
                Anim.SetBool("s_walk_b", false);
            }
        }

    }

    public void Human(){
        Anim.SetBool("s_idle", false);
        Anim.SetBool("s_walk_f", false);
        Anim.SetBool("s_walk_b", false);
        Anim.SetBool("s_to_h", false);
        Anim.SetBool("h_to_s", true);
        // wepon starts false, so the character begins unarmed; h_to_s raised here is cleared only
        // by Wepon or by the weapon-mode idle branch.
        wepon = false;
    }
    public void Wepon(){
        Anim.SetBool("walk_f", false);
        Anim.SetBool("idle", false);
        Anim.SetBool("walk_b", false);
        Anim.SetBool("h_to_s", false);
        Anim.SetBool("s_to_h", true);
        // s_to_h raised here is cleared by Human or by the unarmed idle branch.
        wepon = true;
    }
}
