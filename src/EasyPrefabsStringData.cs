using UnityEngine;

/// <summary>
/// One exported node setting: the field name and its value written as text.
/// </summary>
[System.Serializable]
public class EasyPrefabsStringData
{
    public string name;
    public string value;
}
