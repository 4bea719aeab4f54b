using UnityEngine;

/// <summary>
/// Moves the object forward while R is held, at Sspeed when fightMode.ps is set and at Ispeed
/// otherwise.
/// </summary>
public class robotmovement : MonoBehaviour
{
    // Start is called before the first frame update
    fightMode fmode;
    public float Ispeed = 5.0f, Sspeed = 3.0f;
    void Start()
    {
        // Expects a fightMode on the same GameObject; Update reads fmode.ps every frame.
        fmode = GetComponent<fightMode>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.R))
        {
            if (fmode.ps)
            {
                // The step is not scaled by Time.deltaTime, so the distance per second grows with
                // the frame rate.
                transform.Translate(transform.forward * Sspeed, Space.World);
            }
            else
            {
                transform.Translate(transform.forward * Ispeed, Space.World);
            }
        }
    }
}
