/*
 * Holds the root transform of a ParkCube object inside this trigger, and null once one leaves.
 */
using UnityEngine;

public class ParkCenter : MonoBehaviour {
	public Transform target;

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "ParkCube") {
			target = other.transform.root;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.name == "ParkCube") {
			target = null;
		}
	}
}
