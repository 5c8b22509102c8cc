/*
 * Helicopter firefighting mission with the same parking flow as the other helicopter tasks.
 * Parking success locks the helicopter, pauses the timer, switches camera, levels the body and
 * tweens to the best stop point, and the tween's callback turns the water on. Update then waits
 * until firePoint.hasOver is true. At that point it closes the water, restores control and the
 * timer and completes, which removes the main target and hides the area and views.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Task_PutOutFire : MissionNode
{
    public ParkArea parkArea;
    public GameObject[] view;
    [Header("摄像机名字")]
    public string cameraName = "Camera_Ladder";
    public FirePoint firePoint;

    public float personPositionx;
    public float personPositiony;
    public float personPositionz;

    private HelicopterCtrl helicopterCtrl;

    /// <summary>
    /// Editor action that stores the fire point's world position in the three fields that GetExData
    /// registers.
    /// </summary>
    [ContextMenu("保存火点位置")]
    public void SavePosition()
    {
        personPositionx = firePoint.transform.position.x;
        personPositiony = firePoint.transform.position.y;
        personPositionz = firePoint.transform.position.z;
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
        // The HelicopterCtrl is cached at start because the water is opened and closed through it.
        this.helicopterCtrl = CarParkGameRule.single.userCar.GetComponent<HelicopterCtrl>();
    }

    private void ParkOK(GameObject obj)
    {
        //消除停车点
        CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = false;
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
    }

    private bool doOnce = true;

    private void Update()
    {
        if (isActive)
        {
            // Once parked, this branch runs every frame. The first pass starts the approach, and
            // every pass returns early until the fire point reports hasOver.
            if (parkArea.succeed )
            {
                if (doOnce)
                {
                    doOnce = false;
                    ParkOK(parkArea.center.target.gameObject);
                    parkArea.gameObject.SetActive(false);
                }
                if (!firePoint.hasOver)
                {
                    return;
                }
                // Closes the water and gives back control and the timer before completion.
                helicopterCtrl.CloseWater();
                CarParkGameRule.single.userCar.GetComponent<Helicopter>().isCanUse = true;
                CarParkGameRule.single.decreaseTime = true;
                MissionComplete();
                
            }
        }
    }

    public void JustBody()
    {
        // Resets the body's local rotation and offset and the helicopter's local rotation so it is
        // level over the fire.
        CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter>().body.transform.localEulerAngles = new Vector3(0, 0, 0);
        CarParkGameRule.single.userCar.gameObject.GetComponent<Helicopter>().body.transform.localPosition = new Vector3(0, 0, 0);
        CarParkGameRule.single.userCar.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);

    }

    public void ChangePosision()
    {
        // Tweens to bestStopPosition over 1 s, clearing the rigidbody's velocity so leftover
        // motion does not fight the tween. The water opens only when the tween finishes.
        CarParkGameRule.single.userCar.gameObject.transform.DOLocalMove(parkArea.bestStopPosition.position, 1f).OnComplete(ChangePosisionOver);
        CarParkGameRule.single.userCar.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
    }

    public void ChangePosisionOver()
    {
        helicopterCtrl.OpenWater();
    }
    public override void MissionComplete()
    {
        // Removes the main target added in MissionStart before the base completion runs.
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
