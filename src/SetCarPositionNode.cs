/*
 * Spawns the player's vehicle at this node and then completes itself. MissionInit hides the view,
 * sets the park table's visibility and calls MissionStart straight away, and isLoad turns any
 * later MissionStart call into a no-op. Either a car is created at the node and the traffic system
 * refreshed, or a plane is created and position correction started. Both kinds become
 * CarParkGameRule's userCar. After 0.1 s the vehicle is snapped to the node's pose and the node
 * completes, and after 1 s a one-time free-mode tip may appear.
 */
using UnityEngine;


public class SetCarPositionNode : MissionNode
{ 

    public GameObject view;

    public bool isLand;

    public bool haveParkTable;

    public GameObject parkTable;

    bool isLoad;

    public bool isCar;
    GameObject nowcar;
    public override void MissionInit()
    {
        view.SetActive(false);
        base.MissionInit();
        if (haveParkTable)
        {
            parkTable.SetActive(true);
        }
        else
        {
            parkTable.SetActive(false);
        }
        //创建车比较期望马上刷新小地图
        MissionStart();
    }

    public override void MissionStart()
    {
        
        // Because MissionInit already calls MissionStart, this flag makes sure only one vehicle is
        // created even if the node is started again.
        if (isLoad == false)
        {
            Debug.Log(gameObject.name+@"创建 car:" + isCar);
            isLoad = true;
            if (isCar)
            {
                nowcar = DriveCarChange.single.CreateCar(transform);
                CarParkGameRule.single.trafficSystem.FreashPoint(transform);

                CarParkGameRule.single.userCar = nowcar;
            }
            else
            {
                nowcar = DriveCarChange.single.CreatePlane();
                CarParkGameRule.single.userCar = nowcar;
                GetComponent<AutoRevisePos>().StartRevise();
            }
            // The tip waits 1 s and the positioning waits 0.1 s, so the vehicle is placed and the
            // node completed before any tip appears.
            Invoke("showTip", 1f);

            Invoke("SetCarPosition", 0.1f);
            base.MissionStart();
        }
    }

    public void showTip()
    {
        if (GameConfiguration.GetGameMode() == GameMode.Treasure_hunt)
        {
            // The firstEnterFreemode key is set to 1 after the first tip, so in treasure-hunt mode
            // the tip shows only once per saved preferences. The free mode without missions gets
            // Tip2_FreeMode, and every other free mode gets Tip1_FreeMode.
            if (PlayerPrefs.GetInt("firstEnterFreemode", 0) != 1)
            {
                if (GameConfiguration.GetFreeMode() == ConfigType.FreeMode.FreeWithoutMission)
                {
                    Instantiate(Resources.Load("Tip2_FreeMode"));

                }
                else
                {
                    Instantiate(Resources.Load("Tip1_FreeMode"));
                }

                PlayerPrefs.SetInt("firstEnterFreemode", 1);
            }
        }
    }

    public override void GetExData()
    {
        base.GetExData();
        // Registers the landing flag and the park-table flag as extra data under these keys.
        RegisterValue<bool>(isLand, "isLand");
        RegisterValue<bool>(haveParkTable, "haveParkTable");
    }

    private void SetCarPosition()
    {
        // The pose is copied from this node, so the node's rotation decides which way the vehicle
        // faces.
        Transform targetTransform= nowcar.transform;
        targetTransform.position = this.transform.position;
        targetTransform.eulerAngles = this.transform.eulerAngles;
        // Only the plane path sets a helicopter state. isLand picks the Land state with the
        // landing camera, and otherwise the Fly state with the camera put back.
        if (isCar == false)
        {
            if (isLand)
            {
                CarParkGameRule.single.userCar.GetComponent<Helicopter>().state = Helicopter.HelicoperState.Land;
                CarParkGameRule.single.ChangeCameraTo(CarParkGameRule.single.landCamera);
            }
            else
            {
                CarParkGameRule.single.userCar.GetComponent<Helicopter>().state = Helicopter.HelicoperState.Fly;
                CarParkGameRule.single.ChangeCameraBack();
            }
        }
        MissionComplete();
    }
    public override void MissionComplete()
    {
        base.MissionComplete();

    }
}
