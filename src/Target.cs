/*
 * Keeps hit points, mirrors them on a HealthBar and destroys the object when they reach zero or
 * below.
 */
using UnityEngine;
using UnityEngine.UI;

public class Target : MonoBehaviour
{
    // Start is called before the first frame update
    public int maxHealth = 100;
    public int currentHealth ;
    public HealthBar healthbar;
    void Start()
    {
        currentHealth = maxHealth;
        healthbar.SetMaxHealth(maxHealth);
    }


    public void takeDamage(int amount)
    {
        Debug.Log("it is called");
        // Nothing floors or caps the value: at 100 health, ten hits of 10 reach 0 and destroy it.
        currentHealth -= amount;
        healthbar.SetHealth(currentHealth);
        if (currentHealth <= 0)
        {
            Die();
        }
    }
    void Die()
    {
        Destroy(gameObject);
    }
}
