using UnityEngine;

/// <summary>
/// Keeps this object on ppos's position every frame and sets four Animator bools from
/// ButtonController's flags. Exactly one of Run, Jump, Throw and Idle ends up true each frame, and
/// Idle is chosen only when nothing is running, firing or airborne.
/// </summary>
public class chainUnityMovement : MonoBehaviour
{
    public GameObject ppos;
    private Animator Anim;
    private ButtonController bc;
    bool isjump = true;
    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
        bc = FindObjectOfType<ButtonController>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = ppos.transform.position;

        // move normal
        if (bc.isrun || bc.isfire || !bc.isground)
        {
            // The checks run in order and later ones overwrite earlier ones, so firing wins over
            // airborne, which wins over running, e.g. running and firing sets only Throw.
            if (bc.isrun)
            {
                Anim.SetBool("Run", true);
                Anim.SetBool("Jump", false);
                Anim.SetBool("Throw", false);
                Anim.SetBool("Idle", false);
            }
            if (!bc.isground)
            {
                Anim.SetBool("Run", false);
                Anim.SetBool("Jump", true);
                Anim.SetBool("Throw", false);
                Anim.SetBool("Idle", false);
            }
            if (bc.isfire)
            {
                Anim.SetBool("Run", false);
                Anim.SetBool("Jump", false);
                Anim.SetBool("Throw", true);
                Anim.SetBool("Idle", false);
            }
        }
        else
        {
            Anim.SetBool("Run", false);
            Anim.SetBool("Jump", false);
            Anim.SetBool("Throw", false);
            Anim.SetBool("Idle", true);
        }

        
    }
}
