/*
 * Has only empty Start and Update methods, so attaching it changes no behavior.
 */
using UnityEngine;

public class CarCompentel : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
