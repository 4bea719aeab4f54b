/*
 * Sets Animator bools each frame from a joystick's x axis and a gear mode toggled by keys: with
 * gear off it switches idle and run, with gear on it switches coIdle, coRun and coFire, clearing
 * the other mode's bools.
 */
using UnityEngine;

public class roboteAnimControl : MonoBehaviour
{
    public Animator Anim;
    public JoyStickLoad tr;
    bool gear;
    // Start is called before the first frame update
    void Start()
    {
        Anim.SetBool("idle",true);
    }

    // Update is called once per frame
    void Update()
    {
        float h = tr.InputDirection.x;

        // Gear keeps its value between frames; G turns it on and N turns it off while held, and
        // with both held N wins because it is checked second.
        if (Input.GetKey(KeyCode.G))
        {
            gear = true;
        }
        if (Input.GetKey(KeyCode.N))
        {
            gear = false;
        }

        if (!gear) 
        {
            Anim.SetBool("coRun", false);
            Anim.SetBool("coIdle", false);
            Anim.SetBool("coFire", false);
            if (h !=0)
            {
                Anim.SetBool("idle", false);
                Anim.SetBool("run", true);

            }
            else
            {
                Anim.SetBool("run",false);
                Anim.SetBool("idle",true);
            }
        }
        else 
        {
            Anim.SetBool("idle", false);
            Anim.SetBool("run", false);

            // coFire follows the F key only in gear mode, alongside the coRun or coIdle choice
            // below.
            if (Input.GetKey(KeyCode.F))
            {
                Anim.SetBool("coFire", true);
            }
            else
            {
                Anim.SetBool("coFire", false);

            }
            if (h != 0)
            {
                Anim.SetBool("coIdle", false);
                Anim.SetBool("coRun", true);

            }
            else
            {
                Anim.SetBool("coRun", false);
                Anim.SetBool("coIdle", true);
            }

        }    
    }
}
