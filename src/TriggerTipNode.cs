/*
 * Tip that appears only if the area trigger already has hits on this component's first Update,
 * whether or not the node has started. DoOnce is cleared on that frame, so hits that come later
 * show nothing. The shown tip freezes TimeManager.scale at 0, accepts a click after 1 s, then
 * hides, restores scale 1, returns under this node and completes it.
 */
using UnityEngine;
using DG.Tweening;
//集数01 001 提示节点事项
public class TriggerTipNode : MissionNode
{
    public GameObject tip;
    public bool readOver;
    public ParkTriger areaTrigger;
    public bool DoOnce = true;
    [Header("延迟提示时间")]
    public float delayTime=1f;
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
    }
    void ShowTip()
    {
        tip.transform.parent = transform.root.parent;
        tip.SetActive(true);
        TimeManager.scale = 0;
        DOVirtual.DelayedCall(1f, ReadOver);
    }

    void ReadOver()
    {
        readOver = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (DoOnce)
        {
            DoOnce = false;
            // hitCount is checked only once. If it is 0 on that first frame, the tip never shows
            // and the node is never completed from here.
            if(areaTrigger.hitCount > 0)
            {
                Invoke("ShowTip", delayTime);
            }
        }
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
        base.MissionComplete();

    }
}
