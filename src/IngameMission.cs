using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A level's mission: its child MissionNodes in hierarchy order form the chain. mainTarget holds
/// the places the current nodes point the player to.
/// </summary>
public class IngameMission : MonoBehaviour
{
    public List<Transform> mainTarget = new List<Transform>();
    public List<MissionNode> nodes = new List<MissionNode>();
    public int nowIndex = -1;

    void Start()
    {
        nodes.AddRange(GetComponentsInChildren<MissionNode>(true));
        for (int i = 0; i < nodes.Count; i++)
        {
            nodes[i].mission = this;
            // Nodes that take no part in the game are left out of the done/total count.
            if (!(nodes[i] is NoUseNode) && NodeCalculate.GetInstance != null)
            {
                NodeCalculate.GetInstance.SumNode();
            }
        }
        // A node may start itself while it initialises, as SetCarPositionNode does.
        for (int i = 0; i < nodes.Count; i++)
        {
            nodes[i].MissionInit();
        }
        StartNode(0);
    }

    void StartNode(int index)
    {
        if (index >= nodes.Count)
        {
            return;
        }
        nowIndex = index;
        CarParkGameRule.single.nowNodeTarget = nodes[index];
        nodes[index].MissionStart();
    }

    public void NodeComplete(MissionNode node)
    {
        if (!(node is NoUseNode) && NodeCalculate.GetInstance != null)
        {
            NodeCalculate.GetInstance.NodeChange();
        }
        StartNode(nodes.IndexOf(node) + 1);
    }
}
