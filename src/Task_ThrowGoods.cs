/*
 * Helicopter delivery mission. At start it spawns waitPeopleCount random dancing people at random
 * get-in positions, shows the area and views, and adds itself to the main targets. Parking locks
 * the helicopter, pauses the timer, switches camera, turns off each person's LookAtCamera, tweens
 * to the best stop point and levels the body. The tween's callback starts a coroutine that drops
 * random goods at the helicopter once per second, gives control and the timer back, and schedules
 * MissionComplete after goodNumber seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


public class Task_ThrowGoods : MissionNode
{
    public ParkArea parkArea;
    public GameObject[] view;
    [Header("摄像机名字")]
    public string cameraName = "Camera_Ladder";
    [Header("人数1~5")]
    public int waitPeopleCount = 1;
    public List<DancePeople> getInList = new List<DancePeople>();
    int nowindex;
    public PeoplePositions peoplePositions;
    PeoplePrefabLoader peoplePrefabLoader;
    public GameObject[] goodPrefab;
    public int goodNumber ;
    private CarParkGameRule carParkGameRule;
    private float nextPeopleTime = 1.5f;


    public override void MissionInit()
    {
        base.MissionInit();
        parkArea.gameObject.SetActive(false);
        for (int i = 0; i < view.Length; i++)
        {
            if (view[i] != null)
            {
                view[i].SetActive(false);
            }
        }
        // Hides every marker in the empty get-in positions list at init.
        for (int i = 0; i < peoplePositions.emptyGetInPosition.Count; i++)
        {
            peoplePositions.emptyGetInPosition[i].gameObject.SetActive(false);
        }
    }

    public override void MissionStart()
    {
        CarParkGameRule.single.ingameMission.mainTarget.Add(this.transform);
        // The people loader is looked up at start through BusContainer, so that container must
        // exist when the node starts.
        peoplePrefabLoader = BusContainer.GetSington().peoplePrefabLoader.GetComponent<PeoplePrefabLoader>();
        base.MissionStart();
        parkArea.gameObject.SetActive(true);
        for (int i = 0; i < view.Length; i++)
        {
            if (view[i] != null)
            {
                view[i].SetActive(true);
            }
        }

        CreatePeople();
    }

    public void CreatePeople()
    {
        // The list is cleared first so a repeated start does not keep references to people spawned
        // earlier.
        getInList.Clear();
        // waitPeopleCount people are spawned. Each one gets a random prefab and takes the position
        // and rotation of a random get-in position.
        for (int i = 0; i < waitPeopleCount; i++)
        {
            GameObject obj = Instantiate(peoplePrefabLoader.RandomDancePeoplePrefab().gameObject);
            Transform pos = peoplePositions.RandomGetInPosition();
            obj.transform.position = pos.position;
            obj.transform.rotation = pos.rotation;

            getInList.Add(obj.GetComponent<DancePeople>());
        }
    }

    private void ParkOK(GameObject obj)
    {
        //消除停车点
        CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = false;
        CarParkGameRule.single.decreaseTime = false;
        CarParkGameRule.single.ChangeCameraTo(cameraName);
        for (int i = 0; i < getInList.Count; i++)
        {
            getInList[i].GetComponent<LookAtCamera>().enabled = false;
        }
        ChangePosision();
        JustBody();
    }

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<int>(waitPeopleCount, "waitPeopleCount");
        RegisterValue<int>(goodNumber, "goodNumber");
    }

    private bool doOnce=true;

    private void Update()
    {
        if (isActive)
        {
            // doOnce limits the park handling to one run even if succeed stays true.
            if (parkArea.succeed && doOnce)
            {
                doOnce = false;
                    ParkOK(parkArea.center.target.gameObject);
                    parkArea.gameObject.SetActive(false);
            }
        }
    }

    public void JustBody()
    {
        CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter>().body.transform.localEulerAngles = new Vector3(0, 0, 0);
        CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter>().body.transform.localPosition = new Vector3(0, 0, 0);
        CarParkGameRule.single.userCar.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);

    }

    public void ChangePosision()
    {
        CarParkGameRule.single.userCar.gameObject.transform.DOLocalMove(parkArea.bestStopPosition.position, 1f).OnComplete(ChangePosisionOver);
        CarParkGameRule.single.userCar.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
    }

    public void ChangePosisionOver()
    {
        StartCoroutine(Throw());
        // Control and the timer come back as soon as dropping begins, not when it ends.
        CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
        CarParkGameRule.single.decreaseTime = true;
        // The delay uses goodNumber as it is now, because the coroutine's first step yields before
        // decrementing it. For goodNumber 3, goods drop at 0, 1, 2 and 3 s, four in all, and
        // MissionComplete is invoked at 3 s.
        Invoke("MissionComplete", goodNumber);
    }

    IEnumerator Throw()
    {
        // Loops while goodNumber >= 0, so goodNumber + 1 goods drop and the field ends at -1.
        while (goodNumber >= 0)
        {
            // Random.Range with int bounds excludes the upper bound, so any index of goodPrefab
            // can be chosen.
            GameObject _good = Instantiate(goodPrefab[Random.Range(0, goodPrefab.Length)]);
            _good.transform.position = CarParkGameRule.single.userCar.gameObject.transform.position;
            yield return new WaitForSeconds(1f);
            goodNumber--;
        }
        yield return null;
    }

    /// <summary>
    /// Removes the main target added at start, puts the camera back and re-enables the helicopter
    /// before the base completion.
    /// </summary>
    public override void MissionComplete()
    {
        CarParkGameRule.single.ingameMission.mainTarget.Remove(this.transform);
        CarParkGameRule.single.ChangeCameraBack();
        CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
        parkArea.gameObject.SetActive(false);
        for (int i = 0; i < view.Length; i++)
        {
            if (view[i] != null)
            {
                view[i].SetActive(false);
            }
        }
        base.MissionComplete();
    }
}
