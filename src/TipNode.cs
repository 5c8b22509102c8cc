/*
 * Tutorial tip step. After delayTime the tip is moved under the parent of this hierarchy's root,
 * shown, and TimeManager.scale is set to 0. One second later a mouse click hides it, sets the
 * scale back to 1 and returns the tip under this node. With isNext set, the node completes as soon
 * as it starts, so the chain moves on while the tip is still on screen, and closing the tip skips
 * completion.
 */
using UnityEngine;
using DG.Tweening;
//集数01 001 提示节点事项
public class TipNode : MissionNode
{
    public GameObject tip;
    public bool readOver;
    public bool isNext;
    [Header("延迟提示时间")]
    public float delayTime = 1f;

    public override void MissionInit()
    {
        base.MissionInit();
        tip.SetActive(false);
    }

    public override void MissionStart()
    {
        base.MissionStart();
        isActive = true;
        name = nodeName + "--Running...";
        if (isNext)
        {
            base.MissionComplete();
        }
        Invoke("ShowTip", delayTime);
    }
    void ShowTip()
    {
        Debug.Log("ShowTip");
        tip.transform.parent = transform.root.parent;
        tip.SetActive(true);
        TimeManager.scale = 0;
        // Uses DOVirtual.DelayedCall so the 1 s wait before a click is accepted still runs while
        // TimeManager.scale is 0.
        DOVirtual.DelayedCall(1f, ReadOver);
    }

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<float>(delayTime, "delayTime");
    }


    void ReadOver()
    {
        readOver = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (readOver)
        {
            if (Input.GetMouseButtonDown(0))
            {
                MissionComplete();
                readOver = false;
            }
        }
    }

    public override void MissionComplete()
    {
        tip.SetActive(false);
        tip.transform.parent = transform;
        TimeManager.scale = 1;
        if (!isNext)
        {
            base.MissionComplete();
        }

    }
}
