using UnityEngine;

/// <summary>
/// Turns about y by 3 degrees per frame with the arrow keys.
/// </summary>
public class RotateRobot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.LeftArrow)){
            transform.Rotate(0,-3,0);
        }
        if(Input.GetKey(KeyCode.RightArrow)){
            transform.Rotate(0,3,0);
        }
    }
}
