using UnityEngine;

/// <summary>
/// Tracks hold-to-fire from the pointer events; while held it logs every 0.2 seconds.
/// </summary>
public class KeepFiring : MonoBehaviour
{
    private bool isfiring, stopfiring;
    public void pointerDown()
    {
        stopfiring = false;
        invokeFire();
    }
    public void pointerUp()
    {
        isfiring = false;
        stopfiring = true;
        CancelInvoke("invokeFire");
    }
    void invokeFire()
    {
        isfiring = true;
    }
    void invokeFireFalse()
    {
        // Fires once, then waits for the delayed invokeFire call to set isfiring again.
        isfiring = false;
        if (!stopfiring)
        {
            Invoke("invokeFire", 0.2f);
        }
    }
    private void Update()
    {
        if (isfiring)
        {
            invokeFireFalse();
            Debug.Log("shooting");
        }
    }
}
