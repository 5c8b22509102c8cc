using UnityEngine;

/// <summary>
/// Writes a fixed debug message each time any collider enters its trigger.
/// </summary>
public class TriggerEnterLogger : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("hhhhhh");
    }
}
