/*
 * Spins the object about world up at degreesPerSecond by rebuilding its rotation from the current
 * Y angle each frame, so any X or Z tilt is dropped.
 */
using UnityEngine;

public class RotateMeat : MonoBehaviour
{


    public float rotationDegreesPerSecond = 45f;
    public float rotationDegreesAmount = 90f;
    private float totalRotation;
    public float degreesPerSecond = 60f;
    void Start()
    {

    }
    void Update()
    {
        SwingOpen();
    }


    void SwingOpen()
    {
        float currentAngle = transform.rotation.eulerAngles.y;
        transform.rotation = Quaternion.AngleAxis(currentAngle + Time.deltaTime * degreesPerSecond, Vector3.up);
        totalRotation += Time.deltaTime * degreesPerSecond;
    }
}
