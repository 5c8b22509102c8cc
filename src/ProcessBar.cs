/*
 * Shows a progress value on an optional fill image, a moving indicator and a rotating indicator.
 * The shown value moves toward the target at tweenMoveSpeed per unscaled second, or jumps straight
 * there when withoutTween is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProcessBar : MonoBehaviour {
	[SerializeField]
	private float targetProcess;				//目标的进度
	public bool withoutTween;					//是否不使用动画
	public Image slotImage;						//image的组件
	public Transform positionIndicator;			//位置改变的时候
	public Vector3 startPosition;
	public Vector3 endPosition;
	public Transform rotationIndicator;			//旋转角度改变的时候
	public Vector3 startEuler;
	public Vector3 endEuler;
	[SerializeField]
	private float currentProces = -1f;
	public float tweenMoveSpeed = 100f;

	public float unit = 0.001f;					//改变的单位

	public void Fill(float value) {
		//单位不能小于0
		if (unit <= 0) { unit = 0.001f; }
		// Snaps to a multiple of unit: with unit 0.001, 0.12345 becomes 0.123.
		targetProcess = unit * Mathf.RoundToInt (value / unit);
		FreshProcess ();
	}

	public void Update(){
		// With tweening on, this refreshes every frame; with it off, only when the target has
		// changed.
		if (!withoutTween || currentProces != targetProcess) {
			FreshProcess ();
		}
	}

	public void FreshProcess() {

		if (currentProces < 0 || withoutTween) {
			currentProces = targetProcess;
		} else {
			currentProces = Mathf.MoveTowards(currentProces, targetProcess, tweenMoveSpeed*Time.unscaledDeltaTime);
		}	

		//slot
		if (slotImage != null) {
			slotImage.fillAmount = currentProces;
		}
		if (positionIndicator != null) {
			// Vector3.Lerp clamps progress to 0 to 1, so out-of-range values leave the indicators
			// at an end.
			positionIndicator.localPosition = Vector3.Lerp(startPosition, endPosition, currentProces);
		}
		if (rotationIndicator != null) {
			rotationIndicator.localEulerAngles = Vector3.Lerp(startEuler, endEuler, currentProces);
		}
	}
}
