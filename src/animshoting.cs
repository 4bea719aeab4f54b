using UnityEngine;

/// <summary>
/// While Space is held, pushes the Rigidbody along (x, y, z) times force every frame.
/// </summary>
public class animshoting : MonoBehaviour
{
    private Rigidbody rig;
    public float x, y, z, force=8;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            rig.AddForce(new Vector3(x, y, z) * force, ForceMode.Force);
        }
    }
}
