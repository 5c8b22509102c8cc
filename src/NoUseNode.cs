/*
 * A pass-through mission node: starting it completes it at once, so the mission sequence moves on
 * with no player action.
 */
using UnityEngine;
using DG.Tweening;
//这是节点不参与游戏
public class NoUseNode : MissionNode
{
    public override void MissionInit()
    {
        base.MissionInit();
    }

    public override void MissionStart()
    {
        base.MissionStart();
        MissionComplete();
    }



    public override void MissionComplete()
    {
        base.MissionComplete();
    }
}
