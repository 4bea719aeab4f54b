using UnityEngine;

public class RobotAnimationContro : MonoBehaviour
{

    private Animator anim;
    private string currentState;
    private float ftime;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }
    private void changeAnimationState(string newState){
        // Asking for the current state again plays unarmed_idle instead, so pressing the same key
        // a second time stops the move.
        if(currentState == newState)
        {
            anim.Play("unarmed_idle");
            currentState = "unarmed_idle";
            return;
        }

        ftime = Time.fixedDeltaTime;
        anim.Play(newState);
        currentState = newState;
    }
    // Update is called once per frame
    void Update()
    {
        // Keys are checked in order, so a later key pressed in the same frame overrides an earlier
        // one.
        if (Input.GetKeyDown(KeyCode.R)){
            changeAnimationState("Run");
        }
        if (Input.GetKeyDown(KeyCode.F)){
            changeAnimationState("Spinkick");
        }
        if (Input.GetKeyDown(KeyCode.D)){
            changeAnimationState("DamageDown");
        }
        if (Input.GetKeyDown(KeyCode.I)){
            changeAnimationState("unarmed_idle");
        }
    }

}
