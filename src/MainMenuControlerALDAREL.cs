/*
 * Main menu buttons: Play stores 2, which save_data raises to 3 as in LevelController.Level1, then
 * loads scene 3. The other buttons swap this panel for the level, settings or help panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MainMenuControlerALDAREL : MonoBehaviour
{public GameObject level;
public GameObject setting_ob;
public GameObject Help;

    public void Play(){
        file_store.ar[0]=2;
        file_store.save_data();
        SceneManager.LoadScene(3);
    }
    public void Level(){
        level.SetActive(true);
        LevelController.changeValue();
        gameObject.SetActive(false);
    }
    public void Quit(){
        Application.Quit();
    }
    public void setting(){
        setting_ob.SetActive(true);
        gameObject.SetActive(false);
    }
    public void HELP(){
        Help.SetActive(true);
        gameObject.SetActive(false);
    }
}
