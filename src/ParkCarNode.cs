/*
 * Parking mission step. The parking area is hidden at init and shown when the node starts, and the
 * node itself moves onto the area. While the node is active, Update checks the area's success flag
 * every frame and completes the mission, which hides the area again.
 */
using UnityEngine;
//集数01 002 停车节点事项
public class ParkCarNode : MissionNode
{
    public ParkCarArea parckAre;

    public override void MissionInit()
    {
        base.MissionInit();
        parckAre.gameObject.SetActive(false);
    }

    public override void MissionStart()
    {
        base.MissionStart();
        if(parckAre != null)transform.position = parckAre.transform.position;
            parckAre.gameObject.SetActive(true);
    }


    private void Update()
    {
        if (isActive)
        {
            if (parckAre.succeed)
            {
                MissionComplete();
            }
        }
    }

    public override void MissionComplete()
    {
        parckAre.gameObject.SetActive(false);
        base.MissionComplete();

    }
}
