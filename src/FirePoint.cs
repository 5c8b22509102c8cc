using UnityEngine;

public class FirePoint : MonoBehaviour {
	// Water triggers needed to put the fire out.
	public int needWater = 4;
	public bool hasOver;
	int water;

	void OnTriggerEnter (Collider other) {
		if (hasOver || other.gameObject.tag != SRTags.Water) {
			return;
		}
		water++;
		if (water >= needWater) {
			hasOver = true;
			Destroy (gameObject);
		}
	}
}
