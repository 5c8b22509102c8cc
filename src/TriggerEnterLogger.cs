using UnityEngine;

public class triggrttrrtrt : MonoBehaviour {

    /// <summary>
    /// Logs a fixed message for every collider that enters this trigger.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("hhhhhh");
    }
}
