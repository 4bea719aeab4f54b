using UnityEngine;

/// <summary>
/// Moves back and forth within 50 units each side of its start x, at 0.5 units per frame.
/// </summary>
public class leftRightMovementofBox : MonoBehaviour
{
    // Start is called before the first frame update
    float lxpos, rxpos;
    /// <summary>
    /// Starts moving left; the direction flips at each bound.
    /// </summary>
    float mvspeed = -0.5f;
    void Start()
    {
        lxpos = transform.position.x -50;
        rxpos = transform.position.x + 50;
    }

    // Update is called once per frame
    void Update()
    {
        if(transform.position.x < lxpos)
        {
            mvspeed = 0.5f;
        }
        if(transform.position.x >= rxpos)
        {
            mvspeed = -0.5f;
        }
        transform.Translate(mvspeed, 0, 0);
    }
}
