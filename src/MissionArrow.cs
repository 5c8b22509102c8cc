/*
 * Places an arrow on target each frame and turns it toward lookTarget using only yaw. The arrow is
 * hidden through zero scale when there is no lookTarget, when the flat distance is under 20 or
 * over 3000, or when show is false.
 */
using UnityEngine;

public class MissionArrow : MonoBehaviour {
	public Transform target;
	public Transform lookTarget;
	public Vector3 angleOffset;
	public Material arrowMat;
	public float value1 = 15;
	public float value2 = 20;
	public bool show = true;
	// Use this for initialization
	void Start () {
	
	}

	public void ChangeColor(Color color){
		arrowMat.SetColor ("_Color", color);
	}

	Vector3 point;
	Vector3 point2;
	void LateUpdate () {
		if (lookTarget == null) {
			transform.localScale = Vector3.zero;
			return;
		}
		transform.position = target.position;
		transform.LookAt (lookTarget.transform.position);
		// Only the yaw is kept before angleOffset adds its tilt.
		transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);
		transform.Rotate (angleOffset);

		point = lookTarget.transform.position;
		point.y = transform.position.y;

		if (Vector3.Distance (point, transform.position) < 20  || Vector3.Distance (point, transform.position) > 3000) {
			transform.localScale = Vector3.zero;
		} else {
			transform.localScale = Vector3.one;
		}

		if (show == false) {
			transform.localScale = Vector3.zero;
		}

		point = target.forward;
		point.y = 0;
		point = point.normalized;
		point2 = transform.forward;
		point2.y = 0;
		point2 = point2.normalized;
		// Vector3.Angle gives 0 to 180, so this is -90 to 90. With the arrow in line with target's
		// facing, value is 1, which gives an x tilt of value1 (15) and no z tilt. Sideways, value
		// is 0, which gives a z tilt of value2 (20). The new offset is used on the next frame's
		// Rotate.
		float sideAngle = Vector3.Angle (point, point2) - 90;
		float value = Mathf.Abs (sideAngle) / 90;
		angleOffset.x = value * value1;
		angleOffset.z = (1 - value) * value2;
	}
}
