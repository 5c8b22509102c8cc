using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Turns a garage preview around its up axis while the finger drags across the screen, only while canRota.
/// "ResetCamera" turns it back to where it started.
/// </summary>
public class CarTouchRota : MonoBehaviour, IDragHandler
{
    public Transform target;
    public float rotaSpeed = 0.5f;
    public bool canRota;
    private Vector3 startEuler;

    void Awake()
    {
        startEuler = target.localEulerAngles;
    }

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "ResetCamera");
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (canRota)
        {
            target.Rotate(0, -eventData.delta.x * rotaSpeed, 0);
        }
    }

    void ResetCamera()
    {
        target.localEulerAngles = startEuler;
    }
}
