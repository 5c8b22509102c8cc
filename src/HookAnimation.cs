/*
 * Helicopter hook: HookPlayDown activates it and plays HookDown. HangObj records carried objects
 * in HookedObj.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class HookAnimation : MonoBehaviour {
	public GameObject HookedObj;

	public void HookPlayDown () {
		gameObject.SetActive (true);
		GetComponent<Animator> ().Play ("HookDown");
	}

	public void HookPlayUp () {
		GetComponent<Animator> ().Play ("HookUp");
	}
}
