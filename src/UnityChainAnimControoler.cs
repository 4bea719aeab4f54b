/*
 * Chooses Run, Walk or Idle on the attached Animator each frame from the joystick's direction,
 * setting all three bools so only one is true.
 */
using UnityEngine;

public class UnityChainAnimControoler : MonoBehaviour
{
    public JoyStickLoad joystick;
    private Animator anim;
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
        // Only strong forward input (z at least 0.9) runs; backward input such as z -0.9 falls
        // through to Walk, and Idle needs both axes exactly zero.
        if(v >= 0.9f)
        {
            anim.SetBool("Run",true);
            anim.SetBool("Walk", false);
            anim.SetBool("Idle", false);
        }
        else if (v == 0 && h == 0)
        {
            anim.SetBool("Run", false);
            anim.SetBool("Walk", false);
            anim.SetBool("Idle", true);
        }
        else
        {
            anim.SetBool("Run", false);
            anim.SetBool("Walk", true);
            anim.SetBool("Idle", false);
        }
    }
}
