using UnityEngine;

/// <summary>
/// The level's traffic: only the traffic points within range of the player's start are active.
/// </summary>
public class TrafficSystem : MonoBehaviour
{
    public Transform[] points;
    public float range = 300;

    public void FreashPoint(Transform center)
    {
        for (int i = 0; i < points.Length; i++)
        {
            points[i].gameObject.SetActive(Vector3.Distance(points[i].position, center.position) < range);
        }
    }
}
