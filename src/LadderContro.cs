/*
 * Plays the ladder's down or up state on the attached Animator.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class LadderContro : MonoBehaviour {
	public void PlayDown () {
		GetComponent<Animator> ().Play ("LadderAnimation_Down");
	}

	public void PlayUp () {
		GetComponent<Animator> ().Play ("LadderAnimation_Up");
	}
}
