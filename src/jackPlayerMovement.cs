using UnityEngine;
/// <summary>
/// Always moves along its own y and turns with the arrow keys.
/// </summary>
public class jackPlayerMovement : MonoBehaviour
{ public float speed=0.5f;
public float rotSpeed=5;
    Rigidbody2D rig;
    // Start is called before the first frame update
    void Start()
    {
        rig=GetComponent<Rigidbody2D>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // 0.5 units per frame, so speed follows frame rate.
        transform.Translate(0,speed,0);

        if(Input.GetKey(KeyCode.LeftArrow)){
            transform.Rotate(0,0,rotSpeed);
        }
        if(Input.GetKey(KeyCode.RightArrow)){
            transform.Rotate(0,0,-rotSpeed);
        }
    }
    /// <summary>
    /// OnColliderEnter is not a Unity callback name, so this method is never called by the engine.
    /// </summary>
    void OnColliderEnter(Collider2D other) {
        if(other.tag=="wall"){
            Debug.Log("wall hit");
        }
    }
}
