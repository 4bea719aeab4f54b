using UnityEngine;

/// <summary>
/// Tracks hold-to-fire from the pointer events; while held it logs every frame.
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
    }
    void invokeFire()
    {
        isfiring = true;
    }
    void invokeFireFalse()
    {
        // isfiring is set true here, so it stays true until pointerUp; the delayed invokeFire call
        // also sets it true.
        isfiring = true;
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
