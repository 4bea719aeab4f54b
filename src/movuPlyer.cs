using UnityEngine;

public class movuPlyer : MonoBehaviour
{
    public VirtualjoyStick joystick;
    public Camera cam;
    public float speed = 1.5f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float xt = joystick.InputDirection.x;
        float zt = joystick.InputDirection.z;
        // Moves in local space by stick value times speed each frame, not per second.
        transform.Translate(xt*speed, 0, zt*speed);
    }
}
