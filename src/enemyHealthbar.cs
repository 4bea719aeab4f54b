using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Health is kept in the slider value, which starts at 100 and reaches death at 0 or below.
/// </summary>
public class enemyHealthbar : MonoBehaviour
{
    public Slider healthbar;
    // Start is called before the first frame update
    void Start()
    {
        healthbar.value = 100; 
    }
    public void reduceHealth(int damage)
    {
        // Clamping depends on the slider's min and max.
        healthbar.value -= damage;
    }

}
