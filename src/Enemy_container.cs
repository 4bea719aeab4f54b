using UnityEngine;

/// <summary>
/// Patrols along x between its start position and 8 units to the right.
/// </summary>
public class Enemy_container : MonoBehaviour
{
    // Start is called before the first frame update
   float px;
   bool f=false;
    void Start()
    {
        px=transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        // Reversing only above px+8 or at or below px keeps the direction stable between the two
        // edges.
        if(transform.position.x > px+8){
            f=true;
        }
        if(transform.position.x <=px){
            f=false;
        }
        if(f){
        transform.Translate(-0.05f,0,0);}
        else{
            transform.Translate(0.05f,0,0);
        }
    }
}
