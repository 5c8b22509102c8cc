/*
 * When an object whose root is tagged Player enters, this highlights the fire button, spawns the
 * Tip prefab and removes itself.
 */
using UnityEngine;

public class LevelTip2 : MonoBehaviour {
	public string Tip = "Tip2";
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.transform.root.tag == "Player") {
			UITween.SetTweenTarget ("FireButton");
			Object.Instantiate (Resources.Load(this.Tip));
			Destroy (gameObject);
		}
	}
}
