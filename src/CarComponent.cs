/*
 * Links the ambulance's looping siren to the light flag that AmbulanceLight reads, and runs the
 * patient pickup sequence. A black screen comes first, then half a second later the patient and
 * doctor are placed and animated with camera and UI changes. Three seconds after that a second
 * black screen calls closedoor, which restores the camera, car control and UI and ends the stored
 * task. PlayDoctorAnim must start the sequence, because it stores the task that closedoor ends.
 * Start must run before PlayAudio, which uses the audio source it creates.
 */
using UnityEngine;

public class CarComponent : MonoBehaviour {

    //灯
    public bool isPlayLight;
    //灯声效
    public AudioClip ambulanceAudio;
    //车上音效广播器
    AudioSource carAudioSource;
    //cameracontroller要重制目标
    public Transform fristTarget;
    //男人穿白大褂的身体
    public GameObject CarBody;
    //女人穿的衣服
    public GameObject fristBody;
    //男人医生和女老板合二为一的物体
    public GameObject DoctorAndDanjia;
    //合二为一物体的animator
    public Animator doctoranim;
    public Animator patientanim;
    //病人推出来的车子位置
    public Transform patientpos;
    //当前任务节点
    ParkHelpNode1 nowTASK;

	void Start () {
        // The audio source is added at runtime and set to loop, so the siren keeps sounding until
        // paused.
        carAudioSource = gameObject.AddComponent<AudioSource>();
        carAudioSource.loop = true;
        carAudioSource.clip = ambulanceAudio;
	}

    /// <summary>
    /// 开启或关闭灯和音效
    /// </summary>
    public void PlayAudio()
    {
        // Each call flips the light flag and plays or pauses the clip to match, so two calls
        // return to the starting state.
        isPlayLight = !isPlayLight;
        if (isPlayLight)
        {

            carAudioSource.Play();

            UITween.ShowTween("AmbulanceAnim");

        }
        else
        {
            UITween.SetTweenShow("AmbulanceAnim");
            carAudioSource.Pause();
        }
    }

    void FixedUpdate()
    {
    }

    /// <summary>
    /// 开启医生和女老板动作
    /// </summary>
    public void PlayDoctorAnim(ParkHelpNode1 help)
    {
        //播放黑屏动画
        BlackScreen.PlayBlack(null, 1f);

        nowTASK = help;

        // Invoke looks the method up by name, so renaming StartDoctorDanjiaAnim would silently
        // stop this step.
        Invoke("StartDoctorDanjiaAnim", 0.5f);
    }

    /// <summary>
    /// 病人坐上车开始启动中
    /// </summary>
    public void StartDoctorDanjiaAnim()
    {
        // The patient is the current person from DriveCarChange. It is moved onto patientpos and
        // parented to it, so it rides with the car.
        patientanim = DriveCarChange.single.NowPeople.GetComponent<Animator>();
        patientanim.transform.position = patientpos.position;
        patientanim.transform.eulerAngles = patientpos.eulerAngles;
        patientanim.transform.SetParent(patientpos);
        DoctorAndDanjia.SetActive(true);

        UITween.SetTweenTarget("MapHideAnim");

        //相机要看向主车
        if (CarParkGameRule.single.nowCameraIndex == 2)
        {
            CarParkGameRule.single.followCamera.target = transform;
        }
        DriveCarChange.single.UIShowOrHide(DriveCarChange.single.nowDrivetype, false);

        CarParkGameRule.single.followCamera.ChangeCameraByName("CameraDanjia", false);
        CarParkGameRule.single.ChangeCarCamera(true);

        UITween.SetTweenTarget("OpenDoor");
        UITween.ShowTween("DanjiaAnim");


        patientanim.Play("BenchLieDown");
        doctoranim.Play("BenchSittingIdle");
        // Also invoked by name; the doctor scene lasts three seconds before the closing black
        // screen.
        Invoke("DoctorAnimEnd", 3f);
    }

    /// <summary>
    /// 播放完医生和女老板动画调用黑屏动画结束医生和女老板动画（准确来说是动画状态结束）
    /// 同时重置相机到主角视角
    /// </summary>
    public void DoctorAnimEnd()
    {
        // closedoor is passed as the callback of the second black screen.
        BlackScreen.PlayBlack(closedoor, 1f);
    }

    //关门
    void closedoor()
    {
        if (CarParkGameRule.single.nowCameraIndex == 2)
        {
            CarParkGameRule.single.followCamera.target = fristTarget;
        }
        UITween.SetTweenShow("MapHideAnim");
        UITween.SetTweenShow("OpenDoor");
        DoctorAndDanjia.SetActive(false);
        CarParkGameRule.single.ResetCamera();
        DriveCarChange.single.userCar.canControl = true;
        // The patient is hidden, not destroyed, and stays parented under patientpos.
        patientanim.gameObject.SetActive(false);

        DriveCarChange.single.UIShowOrHide(DriveCarChange.single.nowDrivetype, true);
        //结束任务
        nowTASK.EndHelp();
    }

}
