using UnityEngine;

/// <summary>
/// Succeeds, and stays succeeded, once a vehicle's ParkCube is in the center; with needLanded the
/// helicopter's power must also have wound down to 0.
/// </summary>
public class ParkArea : MonoBehaviour {
	public ParkCenter center;
	public Transform bestStopPosition;
	public bool needLanded;
	public bool succeed;

	void Update () {
		if (succeed || center.target == null) {
			return;
		}
		if (needLanded && center.target.GetComponent<Helicopter> ().powerValue > 0) {
			return;
		}
		succeed = true;
	}
}
