using UnityEngine;

public class LandArrow : MonoBehaviour {
	public Vector3 angleoffset;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Points the arrow toward the camera on the horizontal plane only.
		Vector3 aim = Camera.main.transform.position - transform.position;
		aim.y = 0;
		transform.right = aim.normalized;
		// The offset is applied after aiming, so it corrects the model's own facing.
		transform.Rotate (angleoffset);
	}
}
