/*
 * Runs the death sequence. Start hides the first Player-tagged object and reloads the save, and
 * Update counts down five seconds. It then moves the player to the restart point for level ar[0],
 * costs one health through decrease, shows the player again and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
public class player_death_obj_script : MonoBehaviour
{   float f;
    public Text te;
    GameObject[] player;
    float x1=-207.99f,x2=-38.82f,x3=-4.91f,y1=5.06f,y2=-0.96f,y3=4.13f;
    // Start is called before the first frame update
    void Start()
    {
        f=Time.fixedTime;
        // Looked up while the player is still active; the array keeps the reference after the
        // player is hidden.
        player=GameObject.FindGameObjectsWithTag("Player");
        if(player.Length>0){
            player[0].SetActive(false);
        }
        file_store.load_data();
    }

    // Update is called once per frame
    void Update()
    {   te.text=(5-(int)(Time.fixedTime-f)).ToString();
        if(Time.fixedTime > (f+5)){
            if(player.Length>0){
               Debug.Log(file_store.ar[0]);
               // Any ar[0] outside 3 to 6 leaves the position unchanged.
               if(file_store.ar[0] == 3){
                    player[0].transform.position=new Vector3(-7.2841f,-1.4f,player[0].transform.position.z);
               }
               else if(file_store.ar[0] == 4){
                    player[0].transform.position=new Vector3(x1,y1,player[0].transform.position.z);
               }
               else if(file_store.ar[0] == 5){
                    player[0].transform.position=new Vector3(x2,y2,player[0].transform.position.z);
               }
               else if(file_store.ar[0] == 6){
                    player[0].transform.position=new Vector3(x3,y3,player[0].transform.position.z);
               }
                helth_AND_Egg_manager.decrease();
                player[0].SetActive(true);

            }
            Destroy(gameObject);
        }
    }
}
