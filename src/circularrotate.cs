using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Spins about the world Y axis at 0.5 degrees per frame, so the speed depends on frame rate.
/// </summary>
public class circularrotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 0.5f, 0, Space.World);
    }
}
