using UnityEngine;

public class bigGaintAnimController : MonoBehaviour
{
    Animator anim;
    float tim;
    public GameObject bomb;
    public GameObject bombpos;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        // Each axis is tested on its own; it attacks only within 5 units on both x and z.
        if (Mathf.Abs(GameObject.FindGameObjectWithTag("Player").transform.position.x - transform.position.x) <= 5f && Mathf.Abs(GameObject.FindGameObjectWithTag("Player").transform.position.z - transform.position.z) <= 5f)
        {

            anim.SetBool("attack", true);
            anim.SetBool("run", false);
        }
        else
        {
            anim.SetBool("attack", false);
            anim.SetBool("run", true);

        }
    }
}
