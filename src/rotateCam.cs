using UnityEngine;

/// <summary>
/// Pitches this object by the touchRotation input's z value every frame.
/// </summary>
public class rotateCam : MonoBehaviour
{
    public touchRotation tr;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float vertical = tr.InputDirection.z;
        // The sign is inverted so a positive z tilts the object upward.
        transform.Rotate(-1*vertical, 0, 0);
    }
}
