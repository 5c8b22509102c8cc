/*
 * Shows its volume as a colored cube in the editor and triggers the game rule's out-of-power call
 * when an object named ParkCube enters.
 */
using UnityEngine;

public class DeadZone : MonoBehaviour {
	public Color color;

	void OnDrawGizmos(){
		Gizmos.color = color;
		Gizmos.DrawCube (transform.position, transform.localScale);
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.name == "ParkCube") {
		}	
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "ParkCube") {
			CarParkGameRule.single.OutOfPowers ();
		}	
	}
}
