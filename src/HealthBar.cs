using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    // Start is called before the first frame update
    public Slider slider;
    /// <summary>
    /// Sets both maximum and current value, so the bar starts full.
    /// </summary>
    public void SetMaxHealth(int health)
    {
        slider.maxValue = health;
        slider.value = health;
    }
    public void SetHealth(int health)
    {
        Debug.Log("this is healthBar");
        slider.value = health;
    }
}
