using UnityEngine;

public class fightMode : MonoBehaviour
{
    public GameObject s1, s2;
    private Animator anim;
    public bool ps;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.P))
        {
            // equip_arm stays true while P is held and is only cleared in the no-key branch.
            anim.SetBool("equip_arm", true);
            anim.SetBool("sidle", true);
            anim.SetBool("hidle", false);
            PickSword(true);
            ps = true;
        }
        else if(Input.GetKey(KeyCode.I))
        {
            anim.SetBool("unequip_arm", true);
            anim.SetBool("sidle", false);
            anim.SetBool("hidle", true);
            PickSword(false);
            ps = false;
        }
        else if (Input.GetKey(KeyCode.R))
        {
            if (ps)
            {
                anim.SetBool("sidle", false);
                anim.SetBool("srun", true);
            }
            else
            {
                anim.SetBool("hidle", false);
                anim.SetBool("hrun", true);
            }
        }
        else
        {
            // Idle is restored from ps, since the R branch cleared it.
            if (ps)
            {
                anim.SetBool("sidle", true);
            }
            else
            {
                anim.SetBool("hidle", true);
            }
            
            anim.SetBool("hrun", false);
            anim.SetBool("srun", false);
            anim.SetBool("equip_arm", false);
            anim.SetBool("unequip_arm", false);
        }
    }
    /// <summary>
    /// The parameter shadows the ps field, so this method does not change the field.
    /// </summary>
    void PickSword(bool ps)
    {
        if (ps)
        {
            s1.SetActive(false);
            s2.SetActive(true);
        } else
        {
            s1.SetActive(true);
            s2.SetActive(false);
        }
    }
}
