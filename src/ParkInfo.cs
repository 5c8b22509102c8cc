/*
 * Shows progress by setting the bar image's fill amount, 0 to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkInfo : MonoBehaviour {
	public Image bar;

	public void SetBar (float value) {
		bar.fillAmount = value;
	}
}
