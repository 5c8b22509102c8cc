/*
 * Helicopter carrying mission. When isLoading is set, an object from hangObj is spawned at
 * objTransform, and after parking the hook lowers and attaches it. Otherwise parking drops
 * whatever the hook already holds. Parking success stops control and the timer, switches camera,
 * levels the body and tweens the helicopter to the best stop point. The tween callback then hooks
 * or throws, and after a short delay DelayComplete restores control and completes. Completion
 * removes the main target and hides the area and views.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Task_MoveObjs : MissionNode
{
    public ParkArea parkArea;
    public GameObject[] view;
    [Header("摄像机名字")]
    public string cameraName = "Camera_Ladder";
    public float personPositionx;
    public float personPositiony;
    public float personPositionz;
    public Transform objTransform;
    public GameObject[] hangObj;
    public int objNumber;
    private GameObject objInstance;
    public bool isLoading = true;
    private HelicopterCtrl helicopterCtrl;

    /// <summary>
    /// Editor action that stores objTransform's world position in the three fields that GetExData
    /// registers.
    /// </summary>
    [ContextMenu("保存位置")]
    public void SavePosition()
    {
        personPositionx = objTransform.position.x;
        personPositiony = objTransform.position.y;
        personPositionz = objTransform.position.z;
    }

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
    }

    public override void MissionStart()
    {
        // The node's transform is added to the main target list at start, and MissionComplete
        // removes it again.
        CarParkGameRule.single.ingameMission.mainTarget.Add(this.transform);
        base.MissionStart();
        parkArea.gameObject.SetActive(true);
        for (int i = 0; i < view.Length; i++)
        {
            if (view[i] != null)
            {
                view[i].SetActive(true);
            }
        }
        // The HelicopterCtrl is cached here because the hook calls in the tween callbacks go
        // through it. It must exist on userCar when the node starts.
        this.helicopterCtrl = CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl>();
        if (isLoading)
        {
            CreatObj();
        }
    }

    private void ParkOK(GameObject obj)
    {
        //消除停车点
        CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = false;
        // Helicopter input and the timer stay off from parking until DelayComplete, so the hook
        // sequence is neither interrupted nor timed.
        CarParkGameRule.single.decreaseTime = false;
        CarParkGameRule.single.ChangeCameraTo(cameraName);
        JustBody();
        ChangePosision();
    }

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<float>(personPositionx, "personPositionx");
        RegisterValue<float>(personPositiony, "personPositiony");
        RegisterValue<float>(personPositionz, "personPositionz");
        RegisterValue<int>(objNumber, "objNumber");
    }

    public void CreatObj()
    {
        // objNumber indexes hangObj, so it must be between 0 and hangObj.Length - 1. For example,
        // objNumber 1 with three prefabs spawns the second prefab.
        objInstance = Instantiate(hangObj[objNumber]) ;
        objInstance.transform.position = objTransform.position;
    }

    private bool doOnce = true;

    private void Update()
    {
        if (isActive)
        {
            // doOnce makes the park handling run a single time even if succeed stays true on later
            // frames.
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
        // Zeroes the body's local rotation and offset and the helicopter's own local rotation, so
        // it sits level before the tween moves it.
        CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter>().body.transform.localEulerAngles = new Vector3(0, 0, 0);
        CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter>().body.transform.localPosition = new Vector3(0, 0, 0);
        CarParkGameRule.single.userCar.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
        
    }

    public void ChangePosision()
    {
        // Tweens to bestStopPosition over 1 s. The rigidbody's velocity is cleared just after the
        // tween starts so leftover motion does not carry the helicopter away.
        CarParkGameRule.single.userCar.gameObject.transform.DOLocalMove(parkArea.bestStopPosition.position, 1f).OnComplete(ChangePosisionOver);
        CarParkGameRule.single.userCar.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
    }
    public void ChangePosisionOver()
    {
        if (isLoading)
        {
            // Loading path: the hook lowers and DoHook attaches the spawned object 3 s later.
            helicopterCtrl.hook.HookPlayDown();
            Invoke("DoHook", 3);
        }
        else
        {
            // Unloading path: the held object is released almost at once.
            Invoke("DoThrow", 0.01f);
        }
    }

    public void DoThrow()
    {
        // The hook must already hold an object with a HangObj component. That object is released,
        // and the hook is shown and raised.
        CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl>().hook.HookedObj.GetComponent<HangObj>().SetUnHooked();
        helicopterCtrl.hook.gameObject.SetActive(true);
        helicopterCtrl.hook.HookPlayUp();
        Invoke("DelayComplete", 0.5f);
    }

    public void DoHook()
    {
        objInstance.GetComponent<HangObj>().SetHooked();
        Invoke("DelayComplete", 0.5f);
    }

    public void DelayComplete()
    {
        // Gives helicopter control and the timer back before completing. MissionComplete also sets
        // isCanUse to true again.
        CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
        CarParkGameRule.single.decreaseTime = true;
        MissionComplete();
    }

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
