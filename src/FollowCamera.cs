using UnityEngine;

/// <summary>
/// Camera that follows the player's vehicle from behind, or sits at a named view point looking at
/// it.
/// </summary>
public class FollowCamera : MonoBehaviour
{
    public Transform target;
    public Vector3 offset = new Vector3(0, 4, -10);
    public float smoothSpeed = 5;
    Transform viewPoint;
    bool smooth = true;
    float shakeTime;
    float shakeDuration;
    float shakeStrength;

    void LateUpdate()
    {
        if (target == null)
        {
            return;
        }
        Vector3 wantPosition = viewPoint != null ? viewPoint.position : target.position + target.rotation * offset;
        transform.position = smooth ? Vector3.Lerp(transform.position, wantPosition, smoothSpeed * Time.deltaTime) : wantPosition;
        transform.LookAt(target.position);
        if (shakeTime > 0)
        {
            // The shake sits on top of the follow and dies away over its duration.
            shakeTime -= Time.deltaTime;
            transform.position += Random.insideUnitSphere * shakeStrength * 0.1f * Mathf.Max(0, shakeTime / shakeDuration);
        }
    }

    /// <summary>
    /// Moves to the object named cameraName; smooth eases there, otherwise it jumps.
    /// </summary>
    public void ChangeCameraByName(string cameraName, bool isSmooth)
    {
        GameObject point = GameObject.Find(cameraName);
        viewPoint = point != null ? point.transform : null;
        smooth = isSmooth;
    }

    public void ResetView()
    {
        viewPoint = null;
        smooth = true;
    }

    public void ShakeCamera(float duration, float strength, int vibrato, float randomness)
    {
        shakeTime = shakeDuration = duration;
        shakeStrength = strength;
    }
}
