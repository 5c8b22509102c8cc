/*
 * Posts an "OutSide" notification each time an object tagged Player enters this trigger collider.
 */
using UnityEngine;

public class OutSideTriger : MonoBehaviour
{
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "OutSide");
        }
    }
}
