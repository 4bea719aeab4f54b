using UnityEngine;

public class moveFree : MonoBehaviour
{
    public JoyStickLoad joy;
    public touchRotation rotJoy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float h = joy.InputDirection.x;
        float v = joy.InputDirection.z;
        // A full deflection of 1 moves 1/8 unit per frame, and the second stick turns by h1
        // degrees per frame.
        transform.Translate(h / 8,0f,v / 8);

        float h1 = rotJoy.InputDirection.x;
        transform.Rotate(0,h1,0);
    }
}
