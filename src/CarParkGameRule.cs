/*
 * Runs one level. Awake publishes the instance and fills the timer. Start subscribes to the
 * mission-complete and out-of-area notifications, caches the level's cameras by name and shows the
 * current driving camera. Update counts the timer down until it runs out. ShowWin and ShowFail
 * both finish through EndRun, which stops the timer and the car's control, and the isOver check
 * lets only the first ending take effect. A win outside the free modes also records stars and
 * moves to the next level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// The in-game rule: the player's vehicle, the mission, the level timer, the level's cameras and
/// the end of the run.
/// </summary>
public class CarParkGameRule : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; DriveCarChange reaches followCamera through this field.
    /// </summary>
    public static CarParkGameRule single;

    public GameObject userCar;
    public IngameMission ingameMission;
    public MissionNode nowNodeTarget;
    public TrafficSystem trafficSystem;

    // Shared by the Up, Down and brake buttons.
    public bool m_up = true;
    public bool iaForward;

    public bool decreaseTime = true;
    /// <summary>
    /// The level length in seconds; Awake copies it into remainTime.
    /// </summary>
    public float levelTime = 300;
    public float remainTime;
    public Text timeText;

    public bool isOver;
    public GameObject winPanel;
    public GameObject failPanel;
    public Text failText;

    public int checkPointMoney = 100;
    public int paitentsNum;
    public Text paitentsText;

    [Header("Driving cameras; index 2 is the followCamera")]
    public string[] cameraNames = { "Camera_Back", "Camera_Top", "Camera_Follow" };
    public int nowCameraIndex;
    public FollowCamera followCamera;
    public string landCamera = "Camera_Land";
    public string waterCamera = "Camera_Water";
    public string nowCamera;
    string lastCamera;
    Dictionary<string, GameObject> cameras = new Dictionary<string, GameObject>();

    void Awake()
    {
        single = this;
        remainTime = levelTime;
    }

    void Start()
    {
        // The private handlers below have the same names as these notifications.
        NotificationCenter.DefaultCenter.AddObserver(this, "MissionComplete");
        NotificationCenter.DefaultCenter.AddObserver(this, "OutSide");
        // The free modes have no level timer.
        if (ModeInfo.GetSington().IsInFreeMode())
        {
            decreaseTime = false;
        }
        // GameObject.Find sees only active objects, so every camera is looked up before any is
        // switched off.
        for (int i = 0; i < cameraNames.Length; i++)
        {
            FindCamera(cameraNames[i]);
        }
        FindCamera(landCamera);
        FindCamera(waterCamera);
        ChangeCameraBack();
    }

    void Update()
    {
        if (isOver || !decreaseTime)
        {
            return;
        }
        remainTime -= Time.deltaTime;
        if (remainTime <= 0)
        {
            // Clamping keeps the display from going negative. ShowFail sets isOver, so later
            // frames return early.
            remainTime = 0;
            ShowFail("Time Out!");
        }
        if (timeText != null)
        {
            // For example, remainTime 125.7 becomes 125, which shows as "02:05".
            timeText.text = ((int)remainTime / 60).ToString("00") + ":" + ((int)remainTime % 60).ToString("00");
        }
    }

    GameObject FindCamera(string cameraName)
    {
        GameObject obj;
        // A missing entry, or one whose object was destroyed, is looked up again. A failed lookup
        // is not stored, so later calls retry.
        if (!cameras.TryGetValue(cameraName, out obj) || obj == null)
        {
            obj = GameObject.Find(cameraName);
            if (obj != null)
            {
                cameras[cameraName] = obj;
            }
        }
        return obj;
    }

    void SetCamera(string cameraName)
    {
        GameObject obj = FindCamera(cameraName);
        // An unknown or absent name leaves the active camera and nowCamera unchanged.
        if (obj == null)
        {
            return;
        }
        // Only cameras already in the cache are switched off, which leaves just the chosen one
        // active among them.
        foreach (GameObject cam in cameras.Values)
        {
            if (cam != null && cam != obj)
            {
                cam.SetActive(false);
            }
        }
        obj.SetActive(true);
        nowCamera = cameraName;
    }

    public void ChangeCameraTo(string cameraName)
    {
        SetCamera(cameraName);
    }

    public void ChangeCameraBack()
    {
        SetCamera(cameraNames[nowCameraIndex]);
    }

    public void ResetCamera()
    {
        if (followCamera != null)
        {
            followCamera.ResetView();
        }
        ChangeCameraBack();
    }

    public void ChangeCamera()
    {
        // With three names the index cycles 0, 1, 2 and back to 0.
        nowCameraIndex = (nowCameraIndex + 1) % cameraNames.Length;
        ChangeCameraBack();
    }

    public void ChangeCarCamera(bool isCarCamera)
    {
        if (isCarCamera)
        {
            SetCamera(followCamera.gameObject.name);
        }
        else
        {
            ChangeCameraBack();
        }
    }

    public void ChangeToWaterCamera()
    {
        // The camera in use is remembered, so BackToNowCamera can restore it; if none was
        // remembered, it falls back to the current driving camera.
        lastCamera = nowCamera;
        SetCamera(waterCamera);
    }

    public void BackToNowCamera()
    {
        SetCamera(lastCamera ?? cameraNames[nowCameraIndex]);
    }

    void MissionComplete()
    {
        ShowWin();
    }

    void OutSide()
    {
        ShowFail("Out of the area!");
    }

    void EndRun()
    {
        isOver = true;
        decreaseTime = false;
        // Control is taken away only when the vehicle has an RCCCarControllerV2.
        if (userCar != null && userCar.GetComponent<RCCCarControllerV2>() != null)
        {
            userCar.GetComponent<RCCCarControllerV2>().canControl = false;
        }
    }

    public void ShowWin()
    {
        if (isOver)
        {
            return;
        }
        EndRun();
        if (!ModeInfo.GetSington().IsInFreeMode())
        {
            RecordLevel();
        }
        if (winPanel != null)
        {
            winPanel.SetActive(true);
        }
    }

    /// <summary>
    /// A won level keeps its best stars, from the share of its time left, and the next level
    /// becomes the current one.
    /// </summary>
    void RecordLevel()
    {
        GameDataEditor.GDEUserDataData user = Main.Sington().GetUserData();
        GameDataEditor.GDELevelDataData level = Main.Sington().GetNowLevelData(user.nowlevel);
        // With levelTime 300: more than 200 seconds left gives 3 stars, more than 100 gives 2, and
        // anything else gives 1; 150 seconds left gives 2.
        int stars = remainTime > levelTime * 2 / 3 ? 3 : remainTime > levelTime / 3 ? 2 : 1;
        // A replay with fewer stars keeps the earlier, higher count.
        if (stars > level.nowStars)
        {
            level.nowStars = stars;
        }
        // Clamped to the last level index: with 10 LevelData keys, nowlevel 9 stays 9.
        user.nowlevel = Mathf.Min(user.nowlevel + 1, Main.Sington().GetKeysBySchema("LevelData").Count - 1);
    }

    public void ShowFail(string reason)
    {
        if (isOver)
        {
            return;
        }
        EndRun();
        if (failText != null)
        {
            failText.text = reason;
        }
        if (failPanel != null)
        {
            failPanel.SetActive(true);
        }
    }

    public void OutOfPowers()
    {
        ShowFail("Out Of Power!");
    }

    /// <summary>
    /// Pays a checkpoint in the free modes; in level mode the checkpoint only moves the mission on.
    /// </summary>
    public void OnFreeModeCheckPointEnter()
    {
        if (ModeInfo.GetSington().IsInFreeMode())
        {
            // In level mode the player's money is left unchanged here.
            Main.Sington().GetUserData().money += checkPointMoney;
        }
    }

    public void ChangePaitentsNum(int num)
    {
        // num is added as given, so a negative value lowers the count.
        paitentsNum += num;
        if (paitentsText != null)
        {
            paitentsText.text = paitentsNum.ToString();
        }
    }

    /// <summary>
    /// The doctor can stand so close that the car is wedged; lifting it a little and stopping it
    /// frees it to drive off.
    /// </summary>
    public void tryFixStopCarHelpBug()
    {
        // Lifts the car by half a unit and zeroes its velocity; the car must have a Rigidbody.
        userCar.transform.position += Vector3.up * 0.5f;
        userCar.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }
}
