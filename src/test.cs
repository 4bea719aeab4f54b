using UnityEngine;

public class test : MonoBehaviour
{
    public Transform from;
    public Transform to;
    public float timeCount;
    float  speed= 0.1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Every frame the rotation is set to the turn that maps from's up direction onto to's
        // forward direction.
        transform.rotation = Quaternion.FromToRotation(from.up, to.forward);
    }
}
