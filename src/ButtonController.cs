/*
 * Holds the on-screen button state as public flags that the movement, firing and animation scripts
 * read. Run and Fire toggle their flag and tint their RawImage and Image pair yellow when on and
 * white when off. Jump only clears isground; PlayermovementController sets it back on touching the
 * ground.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class ButtonController : MonoBehaviour
{
    /// <summary>
    /// isground starts true so nothing is treated as a jump before the first press.
    /// </summary>
    public bool isrun, isjump, isfire, isground=true;
    public RawImage rI1, fI1;
    public Image rbi1, fbi1;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void Run()
    {
        if (isrun)
        {
            isrun = false;
            rI1.GetComponent<RawImage>().color = new Color32(255, 255, 255, 255);
            rbi1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        } else
        {
            isrun = true;
            rI1.GetComponent<RawImage>().color = new Color32(242, 246, 13, 255);
            rbi1.GetComponent<Image>().color = new Color32(242, 246, 13, 255);
        }
    }
    public void Jump()
    {
        // Not a toggle: presses while airborne just leave isground false.
        isground = false;
    }
    public void Fire()
    {
        if (isfire)
        {
            fI1.GetComponent<RawImage>().color = new Color32(255, 255, 255, 255);
            fbi1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            isfire = false;
        }
        else
        {
            isfire = true;
            fI1.GetComponent<RawImage>().color = new Color32(242, 246, 13, 255);
            fbi1.GetComponent<Image>().color = new Color32(242, 246, 13, 255);
        }
    }
}
