using UnityEngine;

/// <summary>
/// Spins slowly about world z, 0.4 degrees per frame.
/// </summary>
public class Rotateobject : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0,0,0.4f,Space.World);
    }
}
