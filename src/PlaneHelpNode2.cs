/*
 * Second rescue step, using the helicopter. At init the helper is hidden and can be moved to a
 * saved pose. At start a random patient is placed at patientpos, the parking area opens, and the
 * helper and patient play their animations. Parking success disables the helicopter, hides the
 * patient, counts it and starts the helicopter's help animation. Base completion waits for
 * EndComplete, and the helper is destroyed after 0.5 s.
 */
using System.Collections.Generic;
using UnityEngine;
//集数18_033_医护车关卡事项 第二个事项
public class PlaneHelpNode2 : MissionNode
{
    public ParkArea parckAre;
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
    Vector3 startPos;
    bool isPlayAnim;
    /// <summary>
    /// Editor action that stores the helper's current world position and Euler angles for
    /// MoveTargetPos to apply later.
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
        // Any patient already assigned is destroyed only if one exists, because MissionStart
        // replaces it with a random patient.
        if (helpanim2)
        {
            Destroy(helpanim2.gameObject);
        }
        // Records the node's position at init so MissionStart can put the node back there.
        startPos = transform.position;
        if (isMovePos)
        {
         
            MoveTargetPos();
        }
        helpPeople.SetActive(false);
        parckAre.gameObject.SetActive(false);
    }
    /// <summary>
    /// Also available from the editor context menu, so the saved pose can be previewed. It only
    /// moves the helper and leaves the node in place.
    /// </summary>
    [ContextMenu("移动到指定点")]
    void MoveTargetPos()
    {
        Debug.Log("移动到指定点");
        helpPeople.transform.position = new Vector3(pos_x, pos_y, pos_z);
        helpPeople.transform.eulerAngles = new Vector3(angle_x, angle_y, angle_z);
    }

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<bool>(isMovePos, "isMovePos");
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

        helpanim2 = DriveCarChange.single.GetRandomPatient().GetComponent<Animator>();
        // Only the patient's position is copied here, not its rotation. It becomes visible in
        // ShowHelpPeople.
        helpanim2.transform.position = patientpos.position;
        base.MissionStart();
        // The node moves onto the parking area and then goes straight back to startPos in the same
        // call, so it ends where it stood at init.
        if (parckAre != null) transform.position = parckAre.transform.position;
        parckAre.gameObject.SetActive(true);
        transform.position = startPos;
        ShowHelpPeople();
    }

    void ShowHelpPeople()
    {
        helpPeople.SetActive(true);
        helpanim.gameObject.SetActive(true);
        helpanim2.gameObject.SetActive(true);
        helpanim.Play("Gesture_Hand_up_look_around");
        helpanim2.Play("BenchLieDown");
    }

    private void Update()
    {
        if (isActive)
        {
            // isPlayAnim is set right after MissionComplete, so the completion sequence runs once
            // even while the area keeps reporting success.
            if (!isPlayAnim)
            {
                if (parckAre.succeed)
                {
                    MissionComplete();
                    isPlayAnim = true;
                }
            }
        }
    }

    public override void MissionComplete()
    {
        // The helicopter is locked and the patient hidden before the help animation starts, and
        // one patient is added to the count.
        DriveCarChange.single.userHelicopter.isCanUse = false;
        parckAre.gameObject.SetActive(false);
        helpanim2.gameObject.SetActive(false);
        CarParkGameRule.single.userCar.GetComponent<HelicopterComponent>().PlayHelpAnim (this);
        CarParkGameRule.single.ChangePaitentsNum(1);
        Invoke("DestoryHelpPeople", 0.5f);
    }

    /// <summary>
    /// MissionComplete does not call base.MissionComplete, but this method does. The mission chain
    /// only advances once it is called; PlayHelpAnim is handed this node.
    /// </summary>
    public void EndComplete()
    {
        base.MissionComplete();
        
    }

    void DestoryHelpPeople()
    {
        patientpos = null;
        Destroy(helpPeople);
    }
}
