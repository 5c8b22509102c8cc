/*
 * Plays a helicopter rescue cutscene behind two black-screen fades. PlayHelpAnim stores the task
 * and fades into StartAnim, which shows the ladder, doctor and current patient, stops the
 * helicopter, hides its driving UI and switches the camera. Three seconds later EndAnim fades into
 * CloseDoctor, which undoes each of those steps and then calls EndComplete on the stored task.
 */
using UnityEngine;
using DG.Tweening;

public class HelicopterComponent : MonoBehaviour {
    public Animator Ladderanim;
    public GameObject Helpobj;

    public GameObject doctor;
    public GameObject[] patients;
    PlaneHelpNode2 nowtask;
    float speed;
    // Use this for initialization
    void Start ()
    {
    
        Ladderanim.gameObject.SetActive(false);
	}
    public void PlayHelpAnim(PlaneHelpNode2 help)
    {
        nowtask = help;


        BlackScreen.PlayBlack(StartAnim, 1f);
    }

    public void StartAnim()
    {
        UITween.SetTweenTarget("MapHideAnim");
        Ladderanim.gameObject.SetActive(true);
        Ladderanim.speed = 0.25f;
        Ladderanim.Play("LadderAnimation_Up");
        doctor.SetActive(true);
        // CloseDoctor hides the patient at the index it reads then, so NowPeopleIndex must stay
        // unchanged during the three seconds.
        patients[DriveCarChange.single.NowPeopleIndex].SetActive(true);
        DriveCarChange.single.userHelicopter.isCanUse = false;
        DriveCarChange.single.userHelicopter.rigibody.velocity = Vector3.zero;

        DriveCarChange.single.UIShowOrHide(DriveCarChange.single.nowDrivetype, false);

        CarParkGameRule.single.ChangeCameraTo("CameraCart");
        Invoke("DoctorAnimEnd", 3f);
        Invoke("EndAnim", 3f);
    }
    public void EndAnim()
    {
        
        BlackScreen.PlayBlack(CloseDoctor, 1f);
    }
    void CloseDoctor()
    {
        doctor.SetActive(false);
        CarParkGameRule.single.ResetCamera();
        DriveCarChange.single.userHelicopter.isCanUse = true;
        patients[DriveCarChange.single.NowPeopleIndex].SetActive(false);
        DriveCarChange.single.UIShowOrHide(DriveCarChange.single.nowDrivetype, true);
        Ladderanim.gameObject.SetActive(false);
        UITween.SetTweenShow("MapHideAnim");

        // Runs last, after the scene is restored.
        nowtask.EndComplete();
    }
}
