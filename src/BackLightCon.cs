/*
 * Holds isbacklight true while this UI element is pressed. Each press also clears the game rule's
 * iaForward flag, and a release leaves that flag alone.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BackLightCon : MonoBehaviour,IPointerUpHandler,IPointerDownHandler {

    public bool isbacklight = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        isbacklight = true;
        CarParkGameRule.single.iaForward = false;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isbacklight = false;
    }
}
