using UnityEngine;

public class LookAtCamera : MonoBehaviour {
	void LateUpdate () {
		if (Camera.main == null) {
			return;
		}
		// Turns on the horizontal plane only, so the person stays upright.
		Vector3 aim = Camera.main.transform.position;
		aim.y = transform.position.y;
		transform.LookAt (aim);
	}
}
