/*
 * Maps three sliders to the volumes of three audio sources every frame; a slider value of 50 gives
 * a volume of 0.5.
 */
using UnityEngine;
using UnityEngine.UI;
public class Setting : MonoBehaviour
{   
    public Slider bm,js,cs;
    public int BM,JS,CS;
    public GameObject MainMenu;
    public AudioSource asb,asj,asc;
    public void Update(){
        asb.volume=bm.value/100;
        asj.volume=js.value/100;
        asc.volume=cs.value/100;
    }
    public void Back(){
        MainMenu.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }
}
