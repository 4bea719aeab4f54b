using UnityEngine;

/// <summary>
/// Eases this object's rotation toward the player's.
/// </summary>
public class camRotation : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Fixed factor 0.005 per frame, so the catch-up speed depends on frame rate.
        transform.rotation=Quaternion.Lerp(transform.rotation,player.transform.rotation,0.005f);
    }
}
