using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

/// <summary>
/// One step of a level's mission chain. The mission initialises every node, starts them in order,
/// and completing a node starts the next one.
/// </summary>
public class MissionNode : MonoBehaviour
{
    public string nodeName;
    public bool isActive;
    public IngameMission mission;
    public List<EasyPrefabsStringData> exData = new List<EasyPrefabsStringData>();

    public virtual void MissionInit()
    {
        if (string.IsNullOrEmpty(nodeName))
        {
            nodeName = name;
        }
        isActive = false;
        // A node's Update runs only from its start on.
        enabled = false;
    }

    /// <summary>
    /// A checkpoint crossed before its turn can be taken again now.
    /// </summary>
    public virtual void MissionStart()
    {
        isActive = true;
        enabled = true;
        GuideNodeReward reward = GetComponent<GuideNodeReward>();
        if (reward != null)
        {
            reward.doOnce = true;
        }
    }

    /// <summary>
    /// Only a running node completes, so a checkpoint reached before its turn does not move the
    /// chain on.
    /// </summary>
    public virtual void MissionComplete()
    {
        if (!isActive)
        {
            return;
        }
        isActive = false;
        if (mission != null)
        {
            mission.NodeComplete(this);
        }
    }

    /// <summary>
    /// Rebuilds exData; nodes override it and register the fields they export.
    /// </summary>
    public virtual void GetExData()
    {
        exData = new List<EasyPrefabsStringData>();
    }

    public void RegisterValue<T>(T value, string valueName)
    {
        EasyPrefabsStringData data = new EasyPrefabsStringData();
        data.name = valueName;
        data.value = System.Convert.ToString(value, CultureInfo.InvariantCulture);
        exData.Add(data);
    }

    /// <summary>
    /// Writes each value back into the field of the same name; names without a field are skipped.
    /// </summary>
    public virtual void SetExData(List<EasyPrefabsStringData> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            FieldInfo field = GetType().GetField(list[i].name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(this, System.Convert.ChangeType(list[i].value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }
    }
}
