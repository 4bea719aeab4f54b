/*
 * Controls the 2D player: arrow keys move it, Space jumps from the ground, and a tree trigger
 * turns gravity off for climbing. Time spent off the ground drives a blood overlay and, after 10
 * seconds, a death effect. Touching the cave locks the controls, saves progress through save_data,
 * zooms the camera and loads scene 2 two seconds later. The chicken trigger removes the first gate
 * found at Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoveChicken : MonoBehaviour
{
    public float speed=0.4f;
    public float jump=50;
    public bool isGround=true;
    
    Rigidbody2D rb;
    float f=-1;
    bool chicken;
    GameObject[] go;
    bool controlActivation;
    bool tree;
    
    public AudioSource coin_sound,jump_sound;
    public Camera zoomcam;
    /// <summary>
    /// fixedTime of the last frame on the ground; Update measures airborne time from it.
    /// </summary>
    float isGround_time=0;
    public GameObject player_death_obj;
    public GameObject[] bloodTextures;
     int bti;
     float bt;
    // Start is called before the first frame update
    void Start()
    {   tree=false;
        rb=GetComponent<Rigidbody2D>();
        go=GameObject.FindGameObjectsWithTag("gate");
        controlActivation=true;
        zoomcam.gameObject.SetActive(false);
        isGround_time=Time.fixedTime;
        bt=Time.fixedTime;
        // Truncating a float from 0 to 2.9 gives 0, 1 or 2, so bloodTextures needs at least three
        // entries.
        bti=(int)Random.Range(0,2.9f);
    }
    public void Main_menu(){
        SceneManager.LoadScene(1);
    }
    // Update is called once per frame
    void Update()
    {

        if(!isGround){   
           if(Time.fixedTime  > isGround_time + 5){ 
                bloodTextures[bti].SetActive(true);
           }
            else
            { bloodTextures[bti].SetActive(false);}
        // Resamples the shown texture. bt is set a second ahead, so a new index is drawn each time
        // fixedTime passes bt+0.2, roughly every 1.2 seconds.
        if(bt + 0.2f <Time.fixedTime ){
            bt=Time.fixedTime +1;
            bloodTextures[bti].SetActive(false);
            bti=(int)Random.Range(0,2.9f);}
                
        if(Time.fixedTime > isGround_time +10){
            
            bloodTextures[bti].SetActive(false);
            // Pushes the timer 8 seconds ahead, so while the player stays airborne the next death
            // effect spawns 18 seconds later instead of every frame.
            isGround_time=Time.fixedTime +8;
            Instantiate(player_death_obj.transform,transform.position,player_death_obj.transform.rotation);
        }
        }
        else{
            isGround_time=Time.fixedTime;
            bloodTextures[bti].SetActive(false);
            
        }
             // Input only counts while controls are on and hc is above -1. Otherwise the zoom
             // camera's field of view shrinks by one each frame, starting from 174 after the cave.
             if(controlActivation && helth_AND_Egg_manager.hc>-1)
        {
            if(Input.GetKey(KeyCode.RightArrow))
        {
        transform.Translate(speed,0,0,Space.Self);
        }

        if(Input.GetKey(KeyCode.LeftArrow))
        {
        transform.Translate(speed*-1,0,0,Space.Self);
     }
        // f holds the last jump time, so jumps are at least 0.8 seconds apart; its start value of
        // -1 allows a jump at once.
        if( Input.GetKey(KeyCode.Space)  && isGround  && Time.fixedTime -f >=0.8f)
        {   f=Time.fixedTime;
            rb.AddForce(transform.up* jump);
            isGround=false;
            jump_sound.Play();
           
        }
        
        }
        else{
            zoomcam.fieldOfView --;
        }
        if(tree){
            if(Input.GetKey(KeyCode.UpArrow))
            {
                transform.Translate(0,0.02f,0,Space.Self);
            }
            else if(Input.GetKey(KeyCode.DownArrow))
            {
                transform.Translate(0,-0.02f,0,Space.Self);
            }
        }
            
        }
    void OnCollisionEnter2D(Collision2D other) {
        if(other.gameObject.tag=="Ground"){
            isGround=true;
        }
        if(other.gameObject.tag=="cave"){
            controlActivation=false;
         // when reaches the gate show the animation of close the window mean blackened the scene 
            zoomcam.gameObject.SetActive(true);
            zoomcam.fieldOfView=174;
            file_store.save_data();
            StartCoroutine(surpriseLevel());
        }
    }
    void OnCollisionExit2D(Collision2D other) {
        // Leaving any collider clears the grounded flag, not only leaving Ground.
        isGround=false;
    }
    
    IEnumerator surpriseLevel(){
         yield return new WaitForSeconds(2);
            SceneManager.LoadScene(2);
    }
    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.tag=="coin"){
            coin_sound.Play();
        }
        if(other.gameObject.tag=="Chicken"){
            
            Destroy(other.gameObject);
            chicken=true;
            Destroy(go[0].gameObject);
         }
        if(other.gameObject.tag=="tree"){
            isGround=true;
            rb.gravityScale=0;
            tree=true;
        }
    }
    void OnTriggerExit2D(Collider2D other) {
        if(other.gameObject.tag=="tree"){
            rb.gravityScale=1;
            tree=false;
        }
    }
    
    
}
