/*
 * A mission step in which the helicopter must settle in parkArea while waiting people board one by
 * one. MissionInit hides the park area, the view objects and the empty boarding spots.
 * MissionStart adds this transform to the main targets, shows those objects and spawns
 * waitPeopleCount random people at random spots. When parkArea reports success, Update runs ParkOK
 * once: it locks the helicopter, stops the timer, switches camera and sends the people along the
 * route, one every nextPeopleTime seconds. After every spawned person becomes inactive, control
 * and the timer resume and the mission completes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class Task_LadderNode : MissionNode {
	public bool needLand;
	public ParkArea parkArea;
	public PeoplePositions peoplePositions;
	public GameObject[] view;
	BusRoadInfo info;
	int nowindex;
	PeoplePrefabLoader peoplePrefabLoader;

	[Header("摄像机名字")]
	public string cameraName = "Camera_Ladder";
	[Header("人数")]
	public int waitPeopleCount = 1;

	public List<DancePeople> getInList = new List<DancePeople> ();
	public float personPositionx;
	public float personPositiony;
	public float personPositionz;

	public void SavePosition(){
	}

	public override void MissionInit ()
	{
		base.MissionInit ();
		this.parkArea.gameObject.SetActive (false);
		for (int i = 0; i < view.Length; i++) {
			if (view[i] != null) {
				view [i].SetActive (false);
			}
		}

		for (int i = 0; i < peoplePositions.emptyGetInPosition.Count; i++) {
			peoplePositions.emptyGetInPosition [i].gameObject.SetActive (false);
		}
	}


	/// <summary>
	/// Seconds between one person starting to walk and the next.
	/// </summary>
	float nextPeopleTime = 1.5f;

	public override void MissionStart ()
	{
		CarParkGameRule.single.ingameMission.mainTarget.Add (transform);
		// The loader is fetched here because CreatePeople, called below, relies on it.
		peoplePrefabLoader = BusContainer.GetSington ().peoplePrefabLoader.GetComponent<PeoplePrefabLoader> ();
		base.MissionStart ();
		this.parkArea.gameObject.SetActive (true);
		for (int i = 0; i < view.Length; i++) {
			if (view[i] != null) {
				view [i].SetActive (true);
			}
		}

		CreatePeople ();
	}

	public void CreatePeople()
	{
		// Clearing only drops the list's references; earlier people are not destroyed here.
		getInList.Clear ();
		for (int i = 0; i < waitPeopleCount; i++) {
			GameObject obj = Instantiate(peoplePrefabLoader.RandomDancePeoplePrefab().gameObject);
			Transform trans = peoplePositions.RandomGetInPosition ();
			obj.transform.position = trans.position;
			obj.transform.rotation = trans.rotation;
			getInList.Add (obj.GetComponent<DancePeople> ());
		}
	}

	void ParkOK(GameObject obj){
		CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = false;
		CarParkGameRule.single.decreaseTime = false;
		CarParkGameRule.single.ChangeCameraTo (cameraName);
		for (int i = 0; i < getInList.Count; i++) {
			getInList [i].GetComponent<LookAtCamera> ().enabled = false;
		}
		// Without needLand, the helicopter hovers. The ladder is lowered, the helicopter is
		// tweened to bestStopPosition with its velocity cleared and its body leveled, and the park
		// area no longer requires landing.
		if (!needLand) {
			CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl> ().ladder.gameObject.SetActive (true);	
			CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl> ().ladder.PlayDown ();	
			ChangePosision ();
			JustBody ();
			this.parkArea.needLanded = false;
		} else {
			this.parkArea.needLanded = true;
		}

		// The route comes from the BusRoadInfo on the parked target. nowindex starts at 0, so the
		// first person sets off immediately.
		info = obj.GetComponent<BusRoadInfo> ();
		getInList [nowindex].WalkToTarget (info.list);
		Invoke ("NextPeople", nextPeopleTime);
	}

	void NextPeople(){
		// Each person is added to inbusPersons nextPeopleTime seconds after starting to walk. With
		// three people, the additions happen at 1.5, 3.0 and 4.5 seconds, and then the chain
		// stops.
		BusContainer.GetSington ().inbusPersons.Add (getInList [nowindex]);

		nowindex++;
		if (nowindex < getInList.Count) {
			getInList [nowindex].WalkToTarget (info.list);
			Invoke ("NextPeople", nextPeopleTime);
		} 
	}

	public override void GetExData ()
	{
		base.GetExData ();
		// Each value is registered under its own field name.
		RegisterValue (waitPeopleCount, "waitPeopleCount");
		RegisterValue (needLand, "needLand");
		RegisterValue (personPositionx, "personPositionx");
		RegisterValue (personPositiony, "personPositiony");
		RegisterValue (personPositionz, "personPositionz");
	}

	bool doOnce = true;
	void Update(){
		if (isActive == true) {
			if (this.parkArea.succeed) {
				// doOnce limits ParkOK and the hiding of the park area to the first frame on which
				// success is seen.
				if (doOnce) {
					doOnce = false;
					ParkOK (this.parkArea.center.target.gameObject);
					this.parkArea.gameObject.SetActive (false);
				}

				// Completion waits while any person in getInList is still active.
				for (int i = 0; i < getInList.Count; i++) {
					if (getInList[i].gameObject.activeSelf == true) {
						return;
					}
				}
				// In hover mode, the ladder is raised again before control is handed back.
				if (!needLand) {
					CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl> ().ladder.gameObject.SetActive (true);	
					CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl> ().ladder.PlayUp ();	
				} 

				CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
				CarParkGameRule.single.decreaseTime = true;
				MissionComplete ();
			} 
		}

	}

	public void JustBody(){
		// Levels the helicopter by zeroing the body's local rotation and position and the root's
		// local rotation.
		CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter> ().body.transform.localEulerAngles = new Vector3 (0, 0, 0);
		CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter> ().body.transform.localPosition = new Vector3 (0, 0, 0);
		CarParkGameRule.single.userCar.gameObject.transform.localEulerAngles = new Vector3 (0, 0, 0);
	}

	public void ChangePosision(){
		// A 0.1-second DOTween move to the stop point, with the Rigidbody's velocity zeroed at the
		// same time.
		CarParkGameRule.single.userCar.gameObject.transform.DOLocalMove (parkArea.bestStopPosition.position,0.100f);
		CarParkGameRule.single.userCar.gameObject.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
	}

	void ShowTip2_2(){
	}

	void ShowTip2_3(){

	}

	public override void MissionComplete ()
	{
		// Reverses MissionStart's setup before the base completion runs.
		CarParkGameRule.single.ingameMission.mainTarget.Remove (transform);
		CarParkGameRule.single.ChangeCameraBack ();
		CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
		this.parkArea.gameObject.SetActive (false);
		for (int i = 0; i < view.Length; i++) {
			if (view[i] != null) {
				view [i].SetActive (false);
			}
		}
		base.MissionComplete ();
	}
}
