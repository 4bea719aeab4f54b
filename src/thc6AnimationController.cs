/*
 * Sets this creature's animator bools each frame from how far it is from the target on x and z,
 * choosing attack, walk or run.
 */
using UnityEngine;


public class thc6AnimationController : MonoBehaviour
{
    // Start is called before the first frame update
    Animator Anim;
    public GameObject target;
    public float runSpeed = 0.5f;
    public float walkSpeed = 0.2f;
    void Start()
    {
        Anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Distances are checked per axis: both within 2 attacks, both within 8 walks, else it runs.
        // For example, dx 10 with dz 1 runs.
        if(Mathf.Abs(transform.position.x - target.transform.position.x) <=2f &&
                Mathf.Abs(transform.position.z - target.transform.position.z) <=2f){
                // Every branch writes all six bools so only one state stays raised; howl is
                // cleared in each and set by none, and attack raises all three attack bools
                // together.
                Anim.SetBool("arach_armature|howl", false);
                Anim.SetBool("arach_armature|attack1", true);
                Anim.SetBool("arach_armature|attack2", true);
                Anim.SetBool("arach_armature|attack3", true);
                Anim.SetBool("arach_armature|walk", false);
                Anim.SetBool("arach_armature|run", false);
            }else if(Mathf.Abs(transform.position.x - target.transform.position.x) < 8f &&
                    Mathf.Abs(transform.position.z - target.transform.position.z) <8f){
                    // Reached when the two axes are not both within 2 but both are under 8; for
                    // example dx 1 and dz 5 walks, while 8 on either axis runs.
                    Anim.SetBool("arach_armature|howl", false);
                    Anim.SetBool("arach_armature|attack1", false);
                    Anim.SetBool("arach_armature|attack2", false);
                    Anim.SetBool("arach_armature|attack3", false);
                    Anim.SetBool("arach_armature|walk", true);
                    Anim.SetBool("arach_armature|run", false);
                }else{
                    // Any axis gap of 8 or more lands here, even when the other axis gap is 0.
                    Anim.SetBool("arach_armature|howl", false);
                    Anim.SetBool("arach_armature|attack1", false);
                    Anim.SetBool("arach_armature|attack2", false);
                    Anim.SetBool("arach_armature|attack3", false);
                    Anim.SetBool("arach_armature|walk", false);
                    Anim.SetBool("arach_armature|run", true);

                }
    }
}
