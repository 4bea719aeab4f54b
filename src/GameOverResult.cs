using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the death count, coins and level count from file_store.ar.
/// </summary>
public class GameOverResult : MonoBehaviour
{
    public Text mt,lt,let;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        mt.text= file_store.ar[4].ToString();
        lt.text= file_store.ar[3].ToString();
        // ar[1] holds a scene index; levels start at scene 3, so subtracting 2 gives the level
        // number, e.g. 4 becomes 2.
        let.text= (file_store.ar[1]-2).ToString();
    }
}
