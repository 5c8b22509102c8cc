using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shrinks the button while pressed; switched off, the button keeps its size.
/// </summary>
public class ButtonScaleTween : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public float pressScale = 0.9f;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (enabled)
            transform.localScale = Vector3.one * pressScale;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        transform.localScale = Vector3.one;
    }
}
