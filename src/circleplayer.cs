using UnityEngine;

/// <summary>
/// Free movement in world axes with the arrow keys; several keys add up.
/// </summary>
public class circleplayer : MonoBehaviour
{public float speed=0.05f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if(Input.GetKey(KeyCode.UpArrow))
        {
        transform.Translate(0,speed,0,Space.World);
        }

        if(Input.GetKey(KeyCode.DownArrow))
        {
        transform.Translate(0,-1*speed,0,Space.World);
    }if(Input.GetKey(KeyCode.LeftArrow))
        {
        transform.Translate(-1*speed,0,0,Space.World);
        }

        if(Input.GetKey(KeyCode.RightArrow))
        {
        transform.Translate(speed,0,0,Space.World);
    }
    }
}
