/*
 * First rescue step, where the player parks beside a helper doing CPR next to a patient. At start
 * the helper can be moved to a saved pose, a random patient model is placed at patientpos, and
 * both play their animations. Parking success runs MissionComplete, which locks the car, counts
 * one patient and hands off to the car's doctor animation. Base completion, and so the mission
 * chain, waits for EndHelp. The helper object is destroyed half a second after parking.
 */
using System.Collections.Generic;
using UnityEngine;
//集数18_033_医护车关卡事项 第一个事项
public class ParkHelpNode1 : MissionNode
{
    public ParkCarArea parckAre;
    public GameObject helpPeople;
    public Transform patientpos;
    public Animator helpanim;
    public Animator helpanim2;
    public float pos_x;
    public float pos_y;
    public float pos_z;
    public float angle_x;
    public float angle_y;
    public float angle_z;
    public bool isMovePos;
    bool isAnim;
    /// <summary>
    /// Editor context-menu action. It copies the helper's current world position and Euler angles
    /// into the serialized fields, so MissionStart can restore that pose when isMovePos is set.
    /// </summary>
    [ContextMenu("设置点")]
    void SetPosition()
    {
        Debug.Log("SetPos");
        pos_x = helpPeople.transform.position.x;
        pos_y = helpPeople.transform.position.y;
        pos_z = helpPeople.transform.position.z;
        angle_x = helpPeople.transform.eulerAngles.x;
        angle_y = helpPeople.transform.eulerAngles.y;
        angle_z = helpPeople.transform.eulerAngles.z;
    }
    public override void MissionInit()
    {
        base.MissionInit();
        // Destroys any patient placed in the scene beforehand, because MissionStart takes a fresh
        // random patient and stores it in this same field.
        Destroy(helpanim2.gameObject);
        helpanim.gameObject.SetActive(false);
        parckAre.gameObject.SetActive(false);
    }

    public override void GetExData()
    {
        base.GetExData();
        // Registers the flag and the six pose values as extra data under these key names.
        RegisterValue<bool>(isMovePos,"isMovePos");
        RegisterValue<float>(pos_x, "pos_x");
        RegisterValue<float>(pos_y, "pos_y");
        RegisterValue<float>(pos_z, "pos_z");
        RegisterValue<float>(angle_x, "angle_x");
        RegisterValue<float>(angle_y, "angle_y");
        RegisterValue<float>(angle_z, "angle_z");
    }
    public override void SetExData(List<EasyPrefabsStringData> list)
    {
        base.SetExData(list);
    }

    public override void MissionStart()
    {
        if (isMovePos)
        {
            helpPeople.transform.position = new Vector3(pos_x, pos_y, pos_z);
            helpPeople.transform.eulerAngles = new Vector3(angle_x, angle_y, angle_z);
        }

        // The patient comes from DriveCarChange and is shown and posed at patientpos, matching
        // both position and rotation, before the node starts.
        helpanim2 = DriveCarChange.single.GetRandomPatient().GetComponent<Animator>();
        helpanim2.gameObject.SetActive(true);
        helpanim2.transform.position = patientpos.position;
        helpanim2.transform.eulerAngles = patientpos.eulerAngles;
        base.MissionStart();
        if (parckAre != null) transform.position = parckAre.transform.position;
        parckAre.gameObject.SetActive(true);
        ShowHelpPeople();
    }

    void ShowHelpPeople()
    {
        helpanim.gameObject.SetActive(true);
        helpanim2.gameObject.SetActive(true);
       
        helpanim.Play("CPRChest");
        helpanim2.Play("BenchLieDown");
    }

    private void Update()
    {
        if (isActive)
        {
            if (parckAre.succeed)
            {
                // isAnim becomes true inside MissionComplete. Because succeed stays readable on
                // later frames, this check stops the completion sequence from starting again on
                // every frame.
                if (!isAnim)
                {
                    MissionComplete();
                }
            }
        }
    }

    public override void MissionComplete()
    {
        isAnim = true;
        // Control is taken from the car before the doctor animation begins, and the patient count
        // goes up by one.
        DriveCarChange.single.userCar.canControl = false;
        CarParkGameRule.single.ChangePaitentsNum(1);
        parckAre.gameObject.SetActive(false);
        CarParkGameRule.single.userCar.GetComponent<CarComponent>().PlayDoctorAnim(this);
        CarParkGameRule.single.tryFixStopCarHelpBug();//临时修复医生站得太近导致无法离开的bug
        // The helper is destroyed after 0.5 s instead of at once, and patientpos is cleared at the
        // same time.
        Invoke("DestoryHelpPeople", 0.5f);
    }
    /// <summary>
    /// MissionComplete does not call base.MissionComplete, but this public method does. The node
    /// only advances once something calls it; PlayDoctorAnim is handed this node.
    /// </summary>
    public void EndHelp()
    {
        base.MissionComplete();
        
    }

    void DestoryHelpPeople()
    {
        patientpos = null;
        Destroy(helpPeople);
    }
}
