using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A waiting person who walks a path point by point and is switched off at its end.
/// </summary>
public class DancePeople : MonoBehaviour {
	public float speed = 2;
	List<Transform> path;
	int index;

	public void WalkToTarget (List<Transform> path) {
		this.path = path;
		index = 0;
	}

	void Update () {
		if (path == null) {
			return;
		}
		Vector3 point = path [index].position;
		transform.position = Vector3.MoveTowards (transform.position, point, speed * Time.deltaTime);
		if (transform.position == point && ++index >= path.Count) {
			path = null;
			gameObject.SetActive (false);
		}
	}
}
