using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads a UI text every frame and logs it.
/// </summary>
public class Player_data : MonoBehaviour
{    
    string str;
    public Text tf;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {   str=tf.text;
        Debug.Log(str);
    }
    public void Save(){
        string path=Application.persistentDataPath + "/load.data";
        File.WriteAllText(path,str);
    }
     
}
