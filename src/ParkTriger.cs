using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the colliders that are inside this trigger.
/// </summary>
public class ParkTriger : MonoBehaviour
{
    public int hitCount;
    public List<Collider> hits = new List<Collider>();

    void OnTriggerEnter(Collider other)
    {
        if (!hits.Contains(other))
        {
            hits.Add(other);
        }
        hitCount = hits.Count;
    }

    void OnTriggerExit(Collider other)
    {
        hits.Remove(other);
        hitCount = hits.Count;
    }
}
