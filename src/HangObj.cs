using UnityEngine;

/// <summary>
/// An object the player's helicopter can carry on its hook.
/// </summary>
public class HangObj : MonoBehaviour {
	HookAnimation Hook {
		get { return CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl> ().hook; }
	}

	public void SetHooked () {
		Hook.HookedObj = gameObject;
		transform.SetParent (Hook.transform);
		transform.localPosition = Vector3.zero;
	}

	public void SetUnHooked () {
		Hook.HookedObj = null;
		transform.SetParent (null);
	}
}
