/*
 * Final mission node. On start it clears CarParkGameRule's current node target and posts a
 * "MissionComplete" notification. It does not call MissionComplete itself.
 */
using UnityEngine;
using DG.Tweening;
//这是游戏胜利节点用来激活胜利面板的通知
public class SuccessNode : MissionNode
{
    public override void MissionInit()
    {
        base.MissionInit();
    }

    public override void MissionStart()
    {
        base.MissionStart();
        CarParkGameRule.single.nowNodeTarget = null;
        NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
    }

    public override void MissionComplete()
    {
        base.MissionComplete();
    }
}
