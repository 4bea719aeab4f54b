/*
 * Drives the level select panel: changeValue pulls the saved data into the static cl and ol,
 * Update hides entries of obj according to ol, and each LevelN button writes ar[0] and loads the
 * matching scene once ol is high enough.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelController : MonoBehaviour
{   static int cl,ol;
    public GameObject mainMenu;
    public GameObject[] obj;
    void start(){
        obj=new GameObject[7];
    }
    public static void changeValue(){
         file_store.load_data();
         cl=file_store.ar[0];
         ol=file_store.ar[1];
    }
    void Update()
    {    for(int i=0;i<ol-3;i++){
        obj[i].SetActive(false);
         }
    }
    public void Back_Main_menu(){
        mainMenu.SetActive(true);
        gameObject.SetActive(false);
    }
    public void Level1(){
        // save_data raises ar[0] by one while it is below ar[2], so 2 is stored as 3, the index of
        // the scene loaded next.
        file_store.ar[0]=2;
        file_store.save_data();
        SceneManager.LoadScene(3);
    }
    public void Level2(){
         if(ol>=4){
        file_store.ar[0]=3;
        file_store.save_data();
        SceneManager.LoadScene(4);}
    }
    public void Level3(){
        if(ol>=5){
        file_store.ar[0]=4;
        file_store.save_data();
        SceneManager.LoadScene(5);}
    }
    public void Level4(){
        if(ol>=6){
        file_store.ar[0]=5;
        file_store.save_data();
        SceneManager.LoadScene(6);}
    }
    public void Level5(){
        // Scenes 7 and 8 are at or past ar[2], where save_data would wrap to 3, so the current
        // level is stored as is.
        if(ol>=7){
        file_store.ar[0]=7;
        file_store.savechanges();
        SceneManager.LoadScene(7);}
    }
    public void Level6(){
        if(ol>=8){
        file_store.ar[0]=8;
        file_store.savechanges();
        SceneManager.LoadScene(8);}
   }
}
