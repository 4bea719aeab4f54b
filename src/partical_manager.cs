using UnityEngine;

/// <summary>
/// Destroys its object five seconds after the first frame.
/// </summary>
public class partical_manager : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {   Destroy(gameObject,5);
        
    }
}
