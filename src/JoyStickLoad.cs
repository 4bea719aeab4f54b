/*
 * Turns pointer drags on a background Image into a direction vector for movement scripts, storing
 * screen x in InputDirection.x and screen y in InputDirection.z. Pointer down is handled as a
 * drag, and pointer up resets both the direction and the knob. Every nonzero direction is
 * normalized to unit length, so any deflection reads as full strength.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class JoyStickLoad : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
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
        if(RectTransformUtility.ScreenPointToLocalPointInRectangle(bgimage.rectTransform, eventData.position, eventData.pressEventCamera, out pos))
        {
            // Dividing by the rect size turns the local point into a fraction of the background.
            pos.x = pos.x / bgimage.rectTransform.sizeDelta.x;
            pos.y = pos.y / bgimage.rectTransform.sizeDelta.y;

            // With pivot 1 the fraction runs from -1 to 0 and *2+1 maps it to -1..1; any other
            // pivot is treated as 0, where 0..1 maps through *2-1. Example: pivot 0, local x 150
            // on a width of 200 gives 0.75, then 0.5.
            float x = (bgimage.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;

            float z = (bgimage.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;

            InputDirection = new Vector3(x, 0, z);

            InputDirection = InputDirection.normalized;

            // The knob moves at most one third of the background size from its anchor.
            joystickImage.rectTransform.anchoredPosition = new Vector3(
                InputDirection.x * (bgimage.rectTransform.sizeDelta.x / 3),
                InputDirection.z * (bgimage.rectTransform.sizeDelta.y / 3));
        }

    }
    public void OnPointerDown(PointerEventData eventData)
    {
        // Handling the press as a drag registers a direction on the first touch.
        OnDrag(eventData);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        InputDirection = Vector3.zero;
        joystickImage.rectTransform.anchoredPosition = Vector3.zero;
    }
    
}
