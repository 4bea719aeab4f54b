/*
 * Turns pointer presses and drags on a background image into a direction of length at most 1, with
 * screen up as z, and moves the first child's image as the knob; releasing resets both.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VirtualjoyStick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    private Image bgimage;
    private Image joystickImage;
    public Vector3 InputDirection { set; get; }

    // Start is called before the first frame update
    void Start()
    {
        bgimage = GetComponent<Image>();
        joystickImage = transform.GetChild(0).GetComponent<Image>();
        InputDirection = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 pos = Vector2.zero;

        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgimage.rectTransform ,eventData.position, eventData.pressEventCamera,out pos))
        {
            // Dividing by size gives the pointer's fraction of the image; with pivot 0, width 200
            // and local x 150, that is 0.75, which the next lines map to 0.5.
            pos.x = (pos.x / bgimage.rectTransform.sizeDelta.x);
            pos.y = (pos.y / bgimage.rectTransform.sizeDelta.y);

            float x = (bgimage.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;
            float y = (bgimage.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;

            InputDirection = new Vector3(x, 0, y);
            InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;

            // The knob moves at most a third of the background size from its anchor.
            joystickImage.rectTransform.anchoredPosition = new Vector3(InputDirection.x * (bgimage.rectTransform.sizeDelta.x/3), InputDirection.z * (bgimage.rectTransform.sizeDelta.y/3));
        }
    }
    
    public void OnPointerDown(PointerEventData eventData)
    {
        // Delegating here makes a tap without dragging register a direction.
        OnDrag(eventData);
    }
    
    public void OnPointerUp(PointerEventData eventData)
    {
        InputDirection = Vector3.zero;
        joystickImage.rectTransform.anchoredPosition = Vector3.zero;
    }

}
