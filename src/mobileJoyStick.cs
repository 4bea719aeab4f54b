/*
 * Turns pointer drags on a background Image into a direction for movement scripts, storing screen
 * x in InputDirection.x and screen y in InputDirection.z. Pointer down is handled as a drag, and
 * pointer up resets the direction and the knob. Only vectors longer than one are normalized, so
 * small deflections give proportionally small input.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class mobileJoyStick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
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

            // With pivot 1 the fraction runs -1..0 and *2+1 maps it to -1..1; otherwise pivot 0 is
            // assumed and *2-1 maps 0..1 to -1..1.
            float x = (bgimage.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;

            float z = (bgimage.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;

            InputDirection = new Vector3(x, 0, z);

            // Example: (0.3, 0, 0.4) has length 0.5 and is kept; (1, 0, 1) has length 1.41 and
            // becomes (0.707, 0, 0.707).
            InputDirection = (InputDirection.magnitude > 1)? InputDirection.normalized : InputDirection;

            // The knob moves at most one third of the background size.
            joystickImage.rectTransform.anchoredPosition = new Vector3(
                InputDirection.x * (bgimage.rectTransform.sizeDelta.x / 3),
                InputDirection.z * (bgimage.rectTransform.sizeDelta.y / 3));
        }

    }
    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        InputDirection = Vector3.zero;
        joystickImage.rectTransform.anchoredPosition = Vector3.zero;
    }
    
}
