using UnityEngine;

public class camPos : MonoBehaviour
{
    public GameObject camBack;
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves to camBack first, so LookAt aims from the new position.
        transform.position = camBack.transform.position;
        transform.LookAt(Player.transform);
    }
}
