using UnityEngine;

/// <summary>
/// Enemy bullet that flies along local -x and dies on any hit or after 5 seconds.
/// </summary>
public class Move_bullet : MonoBehaviour
{
    float et=3;
    // Start is called before the first frame update
    public Transform player;
    public GameObject player_death_obj;

    void Start()
    {
        // Overwrites the initial 3, so the lifetime is 5 seconds from Start.
        et=Time.fixedTime+5;
    }

    // Update is called once per frame
    void Update()
    {  transform.Translate(-0.15f,0,0);
        if(Time.fixedTime > et){
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter2D(Collision2D other) {
        if(other.gameObject.tag == "Player"){
        // A hit on the Player spawns the death object at the player's position; the bullet is
        // removed whatever it hits.
        Instantiate(player_death_obj.transform,other.gameObject.transform.position,player_death_obj.transform.rotation);
        }
        Destroy(gameObject);
        }

   
}
