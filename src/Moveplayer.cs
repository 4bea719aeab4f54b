/*
 * Moves a 3D character and drives its Animator: W walks forward at 1.2 units per second, R runs at
 * 6, and B walks back at 1.2, each setting only its own animation bool. With no key held, the idle
 * bool is set. The else-if chain handles one key per frame in that order, so W overrides R.
 */
using UnityEngine;


public class Moveplayer : MonoBehaviour
{   
    Animator anim;
    // Start is called before the first frame update

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {   if(Input.GetKey(KeyCode.W))
        {
        transform.Translate(Vector3.forward*1.2f*Time.deltaTime);
        anim.SetBool("frun",false);
        anim.SetBool("bwalk",false);
        anim.SetBool("fwalk",true);
        anim.SetBool("idle",false);
        }
        else if(Input.GetKey(KeyCode.R))
        {transform.Translate(Vector3.forward*6*Time.deltaTime);
        anim.SetBool("frun",true);
        anim.SetBool("bwalk",false);
        anim.SetBool("fwalk",false);
        anim.SetBool("idle",false);}
        else if(Input.GetKey(KeyCode.B))
        {transform.Translate(Vector3.back*1.2f*Time.deltaTime);
        anim.SetBool("frun",false);
        anim.SetBool("bwalk",true);
        anim.SetBool("fwalk",false);
        anim.SetBool("idle",false);}
        else if(Input.GetKey(KeyCode.LeftArrow))
        {
            // Arrow keys turn one degree per frame, not scaled by deltaTime, and leave the
            // animator bools as they were.
            transform.Rotate(0,-1,0);

        }
        else if(Input.GetKey(KeyCode.RightArrow))
        {
            transform.Rotate(0,1,0);
            
        }
        else
        {
            anim.SetBool("frun",false);
        anim.SetBool("bwalk",false);
        anim.SetBool("fwalk",false);
        anim.SetBool("idle",true);
        }
    }
}
