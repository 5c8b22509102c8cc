/*
 * Orbits the object by mouse drag and scales it with the scroll wheel. Yaw X is kept in 0–360 and
 * pitch Y is clamped between MinY and MaxY.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {

    public float X = 0.0f;
    public float Y = 0.0f;
    public float Speed = 0.2f;
    public float MaxY = 60.0f;
    public float MinY = -10.0f;

    void Start () {
        transform.rotation = Quaternion.Euler(0, X, 0) * Quaternion.Euler(Y, 0, 0);
    }
	
	void Update () {
	
	}


    void OnGUI()
    {
        if(Event.current.type==EventType.MouseDrag)
        {
            // Adding 360 before the modulo keeps X non-negative: X = 2 with a step of -5 gives (2
            // - 5 + 360) % 360 = 357.
            X = (X + Speed * Event.current.delta.x + 360) % 360;
            Y = Mathf.Clamp(Y + Speed * Event.current.delta.y, MinY, MaxY);
        }
        if (Event.current.type == EventType.ScrollWheel)
        {
            // One scroll step of delta 1 multiplies the scale by 0.99^-1, about 1.01, and a step
            // of -1 multiplies it by 0.99.
            transform.localScale = transform.localScale * Mathf.Pow(0.99f, -Event.current.delta.y);
        }
        transform.rotation = Quaternion.Euler(0, X, 0) * Quaternion.Euler(Y, 0, 0);
    }

}
