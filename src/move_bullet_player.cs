/*
 * Player bullet that moves 0.15 world units per frame along x. It is destroyed after five seconds
 * or on any collision, and on hitting an object with one of the three enemy tags it removes that
 * object and spawns ps.
 */
using UnityEngine;

public class move_bullet_player : MonoBehaviour
{   
    public GameObject ps;
    float xspeed=0.15f;
    float st;
    // Start is called before the first frame update
    void Start()
    {   st=Time.fixedTime;
        // Compares the quaternion's x component, not an angle; a value of 0 sends the bullet left.
        if(transform.rotation.x == 0){
            xspeed=-0.15f;
        }
        else 
        {
            xspeed=0.15f;
        }   
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.Translate(xspeed,0,0,Space.World);
        if(Time.fixedTime > st+5){
            Destroy(gameObject);
        }
        
    }
    void OnCollisionEnter2D(Collision2D other) {
        if(other.gameObject.tag== "enemy" || other.gameObject.tag=="enemyup" || other.gameObject.tag=="enemydown"){
                Destroy(other.gameObject);
                Instantiate(ps.transform,transform.position,transform.rotation);
            }
            Destroy(gameObject);
    }
}
