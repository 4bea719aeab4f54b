/*
 * Types out the text found in msgText one character every 0.2 seconds, then pauses the audio and
 * loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Story_manager : MonoBehaviour
{
    public Text msgText;
    public AudioSource ad;
    string str= string.Empty;
    int i,l;

    float t;
    

    // Start is called before the first frame update
    void Start()
    {
        str=msgText.text;
        msgText.text=string.Empty;
        t=Time.fixedTime;
        i=0;
        l=str.Length;
    }

    // Update is called once per frame
    void Update()
    {   
        if(t < Time.fixedTime  && i <l ){
            t=Time.fixedTime +0.2f;
            msgText.text+=str[i];
            i++;
            
            
        }
        else if(i>=l){

                ad.Pause();
              SceneManager.LoadScene(1);
        }
        
    }
}
