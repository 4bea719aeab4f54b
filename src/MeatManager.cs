using UnityEngine;

/// <summary>
/// Destroys the meat 300 seconds after it first updates.
/// </summary>
public class MeatManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame, so a new 300-second timer is scheduled each time.
        Destroy(this.gameObject, 300);
    }
}
