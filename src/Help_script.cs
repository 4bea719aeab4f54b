using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Closes the help panel and returns to the main menu.
/// </summary>
public class Help_script : MonoBehaviour
{
     public GameObject mainMenu;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void BACK(){
        mainMenu.SetActive(true);
        gameObject.SetActive(false);
    }
}
