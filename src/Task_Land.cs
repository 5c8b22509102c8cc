/*
 * A mission step that completes when the helicopter settles in parkArea. The area is hidden at
 * init and shown at start, when this transform also joins the main targets. On the first frame
 * parkArea reports success, the area is hidden again, helicopter control and the timer resume, and
 * completion removes the target.
 */
using UnityEngine;
using System.Collections.Generic;

public class Task_Land : MissionNode {
	public ParkArea parkArea;

	public override void MissionInit ()
	{
		base.MissionInit ();

		parkArea.gameObject.SetActive (false);
	}

	public override void MissionStart ()
	{
		CarParkGameRule.single.ingameMission.mainTarget.Add (transform);
		base.MissionStart ();
		this.parkArea.gameObject.SetActive (true);
	}

	public override void GetExData ()
	{
		base.GetExData ();
	}

	bool doOnce = true;
	void Update(){
		if (isActive == true) {
			if (this.parkArea.succeed) {
				if (doOnce) {
					doOnce = false;
					this.parkArea.gameObject.SetActive (false);
					CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
					CarParkGameRule.single.decreaseTime = true;
					MissionComplete ();
				}
			} 
		}

	}

	public override void MissionComplete ()
	{
		CarParkGameRule.single.ingameMission.mainTarget.Remove (transform);
		parkArea.gameObject.SetActive (false);
		base.MissionComplete ();
	}
}
