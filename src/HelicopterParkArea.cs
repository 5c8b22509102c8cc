/*
 * Tracks the object named ParkCube in this area. On entry, its root becomes the target, a ParkInfo
 * display is spawned and parview is hidden. Each frame, the display's bar shows one minus the
 * helicopter's powerValue and is visible only while the helicopter flies. Exit undoes all of this.
 */
using UnityEngine;

public class HelicopterParkArea : MonoBehaviour {
	public GameObject target;
	public bool parkOver;
	private GameObject parkInfo;
	public GameObject parview;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (parkOver) {
			return;
		}

		if (target == null) {
			return;
		}

		if (parkInfo != null) {
			parkInfo.GetComponent<ParkInfo> ().SetBar (1-target.gameObject.GetComponent<Helicopter> ().powerValue);
			if (target.gameObject.GetComponent<Helicopter>().state == Helicopter.HelicoperState.Fly)
			{
				parkInfo.SetActive (true);
			} else {
				parkInfo.SetActive (false);
			}
		}

		// A win needs the helicopter flying with powerValue exactly zero; parkOver then stops
		// every later check, so ShowWin runs once.
		if (target.gameObject.GetComponent<Helicopter>().state == Helicopter.HelicoperState.Fly && target.gameObject.GetComponent<Helicopter>().powerValue == 0)
		{
			Destroy (parkInfo);
			parkOver = true;
			CarParkGameRule.single.ShowWin ();
			Debug.Log ("ParkOk");
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "ParkCube") {
			target = other.gameObject.transform.root.gameObject;
			parkInfo = Instantiate(Resources.Load ("ParkInfo")) as GameObject;
			parview.SetActive (false);
		}	
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.name == "ParkCube") {
			target = null;
			if (parkInfo) {
				Destroy (parkInfo);
			}	
			parview.SetActive (true);
		}	
	}
}
