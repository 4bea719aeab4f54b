/*
 * Reads the keyboard axes each frame to move and turn this object, and switches the animator
 * between running and ready poses.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    Animator Anim;
    // Start is called before the first frame update
    public float speedController = 5f;
    void Start()
    {
        Anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");
        
        if(x != 0 || z != 0){
            if(z > 0){
                // Moves a fixed step per frame of one over speedController: at 5 that is 0.2
                // units, so a larger value walks slower, and backward input does not move.
                transform.Translate(Vector3.forward/speedController);
            }
            if(x < 0){
                transform.Rotate(0, -2f, 0);
            }
            
            if(x > 0){
                transform.Rotate(0, 2, 0);
            }
        }

        if (x != 0 || z != 0){
            Anim.SetBool("Run01", true);
            Anim.SetBool("Ready01", false);
        }else{
            Anim.SetBool("Run01", false);
            Anim.SetBool("Ready01", true);
        }
    }
}
