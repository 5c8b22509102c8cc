using UnityEngine;

public class DelayDistroy : MonoBehaviour {

    public float dalaySecond = 10f;
	// Use this for initialization
	void Start () 
    {
        // The destroy is scheduled once at Start, so changing dalaySecond later has no effect.
        Destroy(gameObject, dalaySecond);
	}
}
