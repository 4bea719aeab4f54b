using UnityEngine;

/// <summary>
/// Spawns the player prefab at this object's pose once, in Start.
/// </summary>
public class Instantiate_player : MonoBehaviour
{
    public GameObject player ;
    // Start is called before the first frame update
    void Start()
    {   
        Instantiate(player.transform,transform.position,transform.rotation);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
