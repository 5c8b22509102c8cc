/*
 * Picks one listed get-in point uniformly at random; an empty list throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class PeoplePositions : MonoBehaviour {
	public List<Transform> emptyGetInPosition = new List<Transform> ();

	public Transform RandomGetInPosition () {
		return emptyGetInPosition [Random.Range (0, emptyGetInPosition.Count)];
	}
}
