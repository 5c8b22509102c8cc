/*
 * When a collider whose root is tagged "Player" enters the trigger, the root is tweened to
 * StopPosition over one second and turned to face StopPosition's forward. Its velocity is zeroed
 * and the user car loses control.
 */
using UnityEngine;
using DG.Tweening;

public class AutomaticStop : MonoBehaviour {

	public Transform StopPosition;
	
	void OnTriggerEnter (Collider other) {
		if (other.transform.root.gameObject.tag == "Player") {
			Vector3 temp = StopPosition.position;
			// Keeping the car's own height means only its horizontal position is tweened.
			temp.y = other.transform.root.position.y;
			// SetUpdate(true) runs the tween on unscaled time, so it still moves while the time
			// scale is zero.
			other.transform.root.transform.DOMove(temp,1).SetUpdate(true);
			other.transform.root.transform.forward = StopPosition.forward;
			other.transform.root.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			CarParkGameRule.single.userCar.GetComponent<RCCCarControllerV2>().canControl = false;
		}
	}
}
