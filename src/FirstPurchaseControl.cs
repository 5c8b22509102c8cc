/*
 * On each enable, asks every FirstPurchaseButtonStateCheck below it, inactive ones included, to
 * check its state. GetCarData and GetMapData return the record at a given position in the Car or
 * SceneData key list.
 */
using GameDataEditor;
using UnityEngine;

public class FirstPurchaseControl : MonoBehaviour
{
    void OnEnable()
    {
        foreach (FirstPurchaseButtonStateCheck item in GetComponentsInChildren<FirstPurchaseButtonStateCheck>(true))
        {
            item.CheckState();
        }
    }

    public GDECarData GetCarData(int number)
    {
        GDECarData data;
        string key = Main.Sington().GetKeysBySchema("Car")[number];
        GDEDataManager.DataDictionary.TryGetCustom(key, out data);
        return data;
    }

    public GDESceneDataData GetMapData(int number)
    {
        GDESceneDataData data;
        string key = Main.Sington().GetKeysBySchema("SceneData")[number];
        GDEDataManager.DataDictionary.TryGetCustom(key, out data);
        return data;
    }
}
