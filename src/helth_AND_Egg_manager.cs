/*
 * Holds the static score ec and health hc shared with other scripts. Update hides health icons as
 * hc drops and shows gameOver when hc reaches -1.
 */
using UnityEngine;
using UnityEngine.UI;
public class helth_AND_Egg_manager : MonoBehaviour
{
   public static  int  ec,hc;
   public GameObject gameOver;
   int hcc;
   public RawImage[] Rimg;
   
    // Start is called before the first frame update
    void Start()
    {
        ec=file_store.ar[3];
        hc=2;
        hcc=2;
    }

    // Update is called once per frame
    void Update()
    {
         // Hides one icon per frame, so hc falling from 2 to 1 hides Rimg[2], and reaching -1
         // hides Rimg[0]; Rimg therefore needs three entries.
         if(hcc> hc){
            Rimg[hcc].gameObject.SetActive(false);
            hcc--;
        }
        if(hc == -1){
            gameOver.SetActive(true);
        }
    }
    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.tag == "coin"){
            ec+=10;
            file_store.ar[3]+=10;
            file_store.savechanges();
        Destroy(other.gameObject);
        
        
        }
    }
    public static void decrease(){
        hc--;
        if(hc==-1){
            file_store.ar[4]+=1;
            file_store.savechanges();
        }
    }
}
