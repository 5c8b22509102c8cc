using UnityEngine;

/// <summary>
/// Turns a WheelCollider's ground contact into enter and exit messages on the objects it touches.
/// Each frame it compares the hit collider with the last target: a new object gets OnWheelHitEnter
/// and the old one gets OnWheelHitExit. Losing ground sends OnWheelHitExit to the last target, and
/// receivers are optional.
/// </summary>
public class WheelColiiderEnter : MonoBehaviour {

    public WheelCollider wheel;
    public bool hasHit;
    public GameObject target;
    public WheelHit hit;
	// Use this for initialization
	void Start ()
    {
        if (GetComponent<WheelCollider>() != null)
        {
            wheel = GetComponent<WheelCollider>();
        }
        else
        {
            // Without a WheelCollider on this object the component disables itself, so Update
            // never runs.
            enabled = false;
        }
        // This object stands in as the target while there is no contact, so the first hit after
        // none sends its exit message here.
        target = gameObject;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (wheel.GetGroundHit(out hit))
        {
            if(target != hit.collider.gameObject)
            {
                target.SendMessage("OnWheelHitExit",SendMessageOptions.DontRequireReceiver);
                target = hit.collider.gameObject;
                hasHit = false;
            }
            
            if( !hasHit)
            {
                hit.collider.gameObject.SendMessage("OnWheelHitEnter", SendMessageOptions.DontRequireReceiver);
               
            }
            hasHit = true;
           
        }
        else
        {
            if(hasHit)
            {
                target.SendMessage("OnWheelHitExit", SendMessageOptions.DontRequireReceiver);
              
            }
            target = gameObject;
            hasHit = false;
        }
	}
}
