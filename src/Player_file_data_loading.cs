using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// HUD for the current level number and coin count.
/// </summary>
public class Player_file_data_loading : MonoBehaviour
{   public Text cl_text;
    public Text sc_text;
    int cl;
    
    // Start is called before the first frame update
    void Start()
    {  file_store.load_data();
         cl=file_store.ar[0];
        
    }

    // Update is called once per frame
    void Update()
    {   cl_text.text=(cl-2).ToString();
        sc_text.text=helth_AND_Egg_manager.ec.ToString();
    }
}
