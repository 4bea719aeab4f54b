/*
 * Refills a UI image's fill amount up to full over time, in a coroutine started once at Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class healthWarcontroller : MonoBehaviour
{
    public Image health;
    private float waittime = 300;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(healthup());
    }

   void healthdown(float val)
    {
        health.fillAmount -= val;
    }
   IEnumerator healthup()
    {
        while(health.fillAmount < 1)
        {
            // Gains 1/300 of the bar per second, so an empty bar takes 300 seconds to fill.
            health.fillAmount += 1f / waittime * Time.deltaTime;
            yield return null;
        }
        
        health.fillAmount = 1;
    }
}
