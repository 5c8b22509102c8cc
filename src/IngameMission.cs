using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A level's mission: its child MissionNodes in hierarchy order form the chain. mainTarget holds
/// the places the current nodes point the player to.
/// </summary>
public class IngameMission : MonoBehaviour
{
    public List<Transform> mainTarget = new List<Transform>();
    List<MissionNode> nodes;

    void Start()
    {
        nodes = new List<MissionNode>(GetComponentsInChildren<MissionNode>(true));
        for (int i = 0; i < nodes.Count; i++)
        {
            nodes[i].mission = this;
            if (Counts(nodes[i]))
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

    /// <summary>
    /// The done/total count leaves out the nodes that take no part in the game and the win itself.
    /// </summary>
    bool Counts(MissionNode node)
    {
        return !(node is NoUseNode) && !(node is SuccessNode) && NodeCalculate.GetInstance != null;
    }

    void StartNode(int index)
    {
        if (index >= nodes.Count)
        {
            return;
        }
        CarParkGameRule.single.nowNodeTarget = nodes[index];
        nodes[index].MissionStart();
    }

    public void NodeComplete(MissionNode node)
    {
        if (Counts(node))
        {
            NodeCalculate.GetInstance.NodeChange();
        }
        StartNode(nodes.IndexOf(node) + 1);
    }
}
