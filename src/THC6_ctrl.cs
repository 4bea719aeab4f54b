/*
 * Reads keys and mouse buttons each frame to set the animator's battle and moving integers, then
 * moves a CharacterController forward or back and turns it from the axes, with gravity. runSpeed
 * is a multiplier on speed: it is 1 outside battle mode and the inspector's run value inside it.
 * battle_state records the mode so that releasing down can restore the right multiplier.
 */
using UnityEngine;

public class THC6_ctrl : MonoBehaviour
{
    private Animator anim;
     private CharacterController controller;
     private int battle_state;
    private float w_sp;
    private float r_sp;
    public float speed = 6f;
    public float runSpeed = 3f;
    public float turnSpeed = 60f;
    public float gravity = 20f;
    private Vector3 moveDirection = Vector3.zero;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        controller = GetComponent<CharacterController>();
        // Keeps the inspector run value in r_sp because runSpeed is reset to 1 next and later
        // restored from it.
        w_sp = speed;
        r_sp = runSpeed;
        battle_state = 0;
        runSpeed = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("1")){
            anim.SetInteger("battle", 0);
            battle_state = 0;
            runSpeed = 1;
        }
        if (Input.GetKey("2")){
            anim.SetInteger("battle", 1);
            battle_state = 1;
            runSpeed = r_sp;
        }
        // The else sets moving to 0 on every frame without up held, so a value set by a later
        // check lasts one frame unless it is triggered again.
        if (Input.GetKey("up")){
            anim.SetInteger("moving", 1);
        }else {
            anim.SetInteger("moving", 0);
        }
        if (Input.GetKey("down")){
            anim.SetInteger("moving", 12);
            runSpeed = 1;
        }
        if (Input.GetKeyUp("down")){
            if (battle_state == 0){
                runSpeed = 1;
            }
            else if (battle_state > 0){
                runSpeed = r_sp;
            }
        }
        if (Input.GetMouseButtonDown(0)){
            anim.SetInteger("moving", 2);
        }
        if (Input.GetMouseButtonDown(1)){
            anim.SetInteger("moving", 3);
        }
        if (Input.GetMouseButtonDown(2)){
            anim.SetInteger("moving", 4);
        }
        if (Input.GetKeyDown("space")){
            anim.SetInteger("moving", 6);
        }
        if (Input.GetKeyDown("c")){
            anim.SetInteger("moving", 7);
        }
        if (Input.GetKeyDown("y")){
            anim.SetInteger("battle", 1);
            battle_state = 1;
            runSpeed = r_sp;
            anim.SetInteger("moving", 5);
        }
        if (Input.GetKeyDown("u")){
            battle_state = 1;
            runSpeed = r_sp;
            anim.SetInteger("battle", 1);

            // Random.Range with int bounds excludes the max, so n is 0 or 1, each equally likely.
            var n = Random.Range(0, 2);
            if (n == 1){
                anim.SetInteger("moving", 8);

            }else{
                anim.SetInteger("moving", 9);
            }
            
            
        }
        if (Input.GetKeyDown("k")){
            anim.SetInteger("battle", 1);
            battle_state = 1;
            runSpeed = r_sp;
            anim.SetInteger("moving", 15);   
        }
        if (Input.GetKeyDown("i")){

            anim.SetInteger("moving", 13);
        }
        if (Input.GetKeyDown("o")){
            anim.SetInteger("moving", 14);
        }

        if (controller.isGrounded){
            // Recomputed only while grounded, which also discards the fall speed built up in y;
            // for example speed 6 times battle multiplier 3 at full Vertical gives 18 units per
            // second.
            moveDirection = transform.forward * Input.GetAxis("Vertical") * speed * runSpeed;
            float turn = Input.GetAxis("Horizontal");
            transform.Rotate(0, turn * turnSpeed * Time.deltaTime, 0f);
        }
        moveDirection.y -= gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime);

    }
}
