/*
 * Button handler that loads scene 1, as MoveChicken's Main_menu does.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class back_main_menu : MonoBehaviour
{
    public void backMainMenu(){
        SceneManager.LoadScene(1);
    }
}
