using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Sets the player's health slider to 100 at start.
/// </summary>
public class playerHealthbar : MonoBehaviour
{
    public Slider healthbar;
    // Start is called before the first frame update
    void Start()
    {
        healthbar.value = 100; 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Private and not called here, so the player's health never drops from this script.
    /// </summary>
    void reduceHealth(int damage)
    {
        healthbar.value -= damage;
    }
}
