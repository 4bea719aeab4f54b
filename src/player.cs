/*
 * Moves the object in local space from the input axes at speed units per second.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float speed;
   
    //update is called once per frame
    void Update()
    {
        playermovement();
    }

    void playermovement(){
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        Vector3 move = new Vector3(x, 0, z)*speed*Time.deltaTime;
        transform.Translate(move, Space.Self);

        if(z != 0){
            // Turning uses raw x as degrees per frame and happens only while z is nonzero.
            transform.Rotate(0f,x,0f);
        }  
    }
    
}
