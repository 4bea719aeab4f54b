/*
 * Spawns four enemies around the player every 15 seconds, starting at fixedTime 10, and shows a
 * whole-second countdown during the last five seconds before each wave. Each enemy is a pig or a
 * gaint picked at random, and its sound is played.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnamySpown : MonoBehaviour
{
    public GameObject pig, gaint;
    public Transform player;
    public AudioSource gaintSound, pigSound;
    public Text secondtext;
    float timed = 10f;
    // Start is called before the first frame update
    void Start()
    {
        // Both fields get the same AudioSource from this object, so pig and gaint sounds play
        // through one source.
        gaintSound = GetComponent<AudioSource>();
        pigSound = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Time.fixedTime >= timed - 5)
        {
            secondtext.gameObject.SetActive(true);
            // Example: with timed 25 and fixedTime 21.4 the text shows 3.
            secondtext.text = ((int)(timed - Time.fixedTime)).ToString();
        }
        else
        {
            secondtext.gameObject.SetActive(false);
        }
        if(timed < Time.fixedTime)
        {
            timed = timed + 15;
            for (int i=0; i<4; i++)
            {
                // Offsets are ±20 on world x and 10 to 20 ahead on world z.
                Vector3 v = new Vector3(player.transform.position.x + Random.Range(-20f, 20f),player.transform.position.y, player.transform.position.z + Random.Range(10f, 20f));
                // The integer Random.Range excludes its maximum, so the roll is 1 to 49 and 25 of
                // the 49 values give a pig.
                int roll = Random.Range(1, 50);
                if(roll <= 25) 
                {
                    Instantiate(pig, v, Quaternion.identity);
                    pigSound.Play();
                }else
                {
                    gaintSound.Play();
                    Instantiate(gaint, v, Quaternion.identity);
                }
            }
        }
    }
}
