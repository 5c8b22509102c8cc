using UnityEngine;

public class FixToTarget : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		transform.position = target.position;
		transform.forward = target.forward;
	}
}
