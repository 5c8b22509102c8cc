/*
 * Runs the helicopter's water spray as a limited supply. Holding the Jump button opens the water:
 * this switches to the water camera, spawns a short-lived trigger object every half second and
 * drains nowTime. When nowTime reaches zero, the game rule's out-of-power call fires. Releasing
 * the button closes the water and returns to the previous camera. Start also subscribes to the
 * Helicopter component's hit, destroy and fly events, and Update shows the wing shadow only while
 * the helicopter is flying.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class HelicopterCtrl : MonoBehaviour {
	public ParticleSystem water;
	public float nowTime;
	public float maxTime =  20;
	public GameObject waterTrigger;
	public bool fireMode;
	public GameObject fireAim;
	public List<FirePoint> firePointList;
	public LadderContro ladder;
	public HookAnimation hook;
	public GameObject wingShadow;
	// Use this for initialization
	void Start () {
		// The supply starts full, so GetNowWaterValue reports 1 until spraying begins.
		nowTime = maxTime;
		water.Play ();
		// The particle system keeps playing with emission off, so opening and closing the water
		// only toggles emission.
		water.enableEmission = false;
		// A hit plays the hit sound; a wreck plays the explosion and schedules game over.
		GetComponent<Helicopter> ().OnHit += OnHeilicopterHit;
		GetComponent<Helicopter> ().OnDestroy += OnHeilicopterDestroy;
		GetComponent<Helicopter> ().OnFly += OnFly;
		wingShadow.SetActive (false);
	}

	void GetAllFirePoint(){
		firePointList = FindObjectsOfType<FirePoint> ().ToList();
	}

	/// <summary>
	/// firePointList must already be filled, as GetAllFirePoint does, before this check means
	/// anything.
	/// </summary>
	public bool HaveFirePoint(){
		for (int i = 0; i < firePointList.Count; i++) {
			if (firePointList [i]) {
				Vector3 tempPoint = firePointList [i].transform.position;
				tempPoint.y = transform.position.y; 
				// Each fire point's height is replaced by the helicopter's, so only horizontal
				// distance counts: a point 15 units away sideways passes even if it is far below.
				// Destroyed entries fail the check above and are skipped.
				if (Vector3.Distance (tempPoint, transform.position) < 20) {
					return true;
				}
			}
		}
		return false;
	}

	public void FreshwingShadow(){
		if (GetComponent<Helicopter> ().state == Helicopter.HelicoperState.Fly) {
			if (!wingShadow.activeSelf) {
				wingShadow.SetActive (true);
			} 
		} else {
			if (wingShadow.activeSelf) {
				wingShadow.SetActive (false);
			} 
		}
	}

	void OnFly(){
		CarParkGameRule.single.ChangeCamera ();
	}

	public float GetNowWaterValue(){
		// Fraction of water left: 5 seconds of a 20-second maxTime gives 0.25.
		return nowTime / maxTime;
	}

	// Update is called once per frame
	void Update () {
		// Once the supply is empty, the rest of the frame is skipped, including the wing-shadow
		// refresh.
		if (nowTime <= 0) {
			return;
		}

		if (CnControls.CnInputManager.GetButton ("Jump")) {
			// fireMode remembers the button state, so OpenWater and CloseWater run once per press
			// and release rather than every frame.
			if (!fireMode) {
				fireMode = true;
				OpenWater ();
			}
		} else {
			if (fireMode) {
				fireMode = false;
				CloseWater ();
			}
		}

		if (fireMode) {
			// Only frames with the water open use up supply, so with maxTime 20 the player gets 20
			// game seconds of spray in total.
			nowTime -= Time.deltaTime;
			if (nowTime <= 0) {
				fireMode = false;
				CarParkGameRule.single.OutOfPowers ();
				CloseWater ();
			}
		}

		FreshwingShadow ();
	}

	/// <summary>
	/// Opening the water turns easy mode off; CloseWater turns it back on.
	/// </summary>
	[ContextMenu("Startwater")]
	public void OpenWater()
	{		GetComponent<Helicopter> ().isEasyMode = false;
		water.enableEmission = true;
		CarParkGameRule.single.ChangeToWaterCamera ();
		// The first trigger spawns after 0.1 seconds, then one every 0.5 seconds until CloseWater
		// cancels the repeat.
		InvokeRepeating ("CreatWater", 0.1f, 0.5f);
		MasterAudio.PlaySound3DAtTransform ("Steam_Loop", transform, 1, null,0,null);
	}

	public void CloseWater()
	{
		water.enableEmission = false;
		GetComponent<Helicopter> ().isEasyMode = true;
		CarParkGameRule.single.BackToNowCamera ();
		MasterAudio.StopSoundGroupOfTransform(transform,"Steam_Loop");
		CancelInvoke ("CreatWater");
	}

	void CreatWater()
	{
		GameObject obj = Instantiate (waterTrigger, transform.position, transform.rotation) as GameObject;
		Destroy (obj, 5f);
	}

	public void OnHeilicopterHit(){
		MasterAudio.PlaySound3DAndForget ("BodyHit", transform);
	}

	public void OnHeilicopterDestroy(){
		MasterAudio.PlaySound3DAndForget ("Explo", transform);
		CarParkGameRule.single.followCamera.ShakeCamera (1f, 10f, 30, 90f);
		// The one-second delay lets the explosion sound and camera shake play before the fail
		// screen.
		Invoke ("ShowGameOver", 1f);
	}

	void ShowGameOver(){
		CarParkGameRule.single.ShowFail ("GameOver!");
	}
}
