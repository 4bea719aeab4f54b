/*
 * Turns pointer presses and drags on a background image into a direction in the XZ plane, at most
 * length 1, and moves the child knob image to match; release resets both to zero for scripts that
 * read InputDirection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class touchRotation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    private Image bgimage;
    private Image joystickImage;
    public Vector3 InputDirection { set; get; }
    // Start is called before the first frame update
    void Start()
    {
        bgimage = GetComponent<Image>();
        // The knob is the first child's Image, so the background must have at least one child.
        joystickImage = transform.GetChild(0).GetComponent<Image>();
        InputDirection = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnDrag(PointerEventData eventData)//拖拽时调用  
    {
        Vector2 tempVector;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgimage.rectTransform, eventData.position, eventData.pressEventCamera, out tempVector))
        {
            tempVector.x = (tempVector.x / bgimage.rectTransform.sizeDelta.x);
            tempVector.y = (tempVector.y / bgimage.rectTransform.sizeDelta.y);
            // With pivot 0 the local fraction runs 0 to 1 and with pivot 1 it runs -1 to 0; the
            // two formulas map either range to -1 to 1, so the image's center gives 0.
            float x = (bgimage.rectTransform.pivot.x == 1) ? tempVector.x * 2 + 1 : tempVector.x * 2 - 1;
            float y = (bgimage.rectTransform.pivot.y == 1) ? tempVector.y * 2 + 1 : tempVector.y * 2 - 1;

            InputDirection = new Vector3(x, 0, y);
            InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;
            // The knob moves at most a third of the background's size from its anchor.
            joystickImage.rectTransform.anchoredPosition = new Vector3(InputDirection.x * (bgimage.rectTransform.sizeDelta.x / 3), InputDirection.z * (bgimage.rectTransform.sizeDelta.y / 3));
        }
    }

    //完成对IPointerDownHandler接口的继承  
    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    //完成对IPointerUpHandler接口的继承  
    public void OnPointerUp(PointerEventData eventData)
    {
        InputDirection = Vector3.zero;
        joystickImage.rectTransform.anchoredPosition = Vector3.zero;
    }
}
