using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks objects.
/// </summary>
public class enemyAutofire : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
