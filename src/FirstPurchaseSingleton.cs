using System;
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// Tracks the first-purchase gift. Its reward is the 16th Car record (FirstPurchaseTipW unlocks it), so the
/// gift counts as given once that record is unlocked.
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
    public static FirstPurchaseSingleton instance;
    public Action actionAfterFirstRewardTip;

    void Awake()
    {
        instance = this;
    }

    public bool FirstPurchaseReward
    {
        get
        {
            List<string> keys = Main.Sington().GetKeysBySchema("Car");
            GDECarData gift;
            GDEDataManager.DataDictionary.TryGetCustom(keys[15], out gift);
            return gift.isunlcok;
        }
    }

    /// <summary>
    /// The first-purchase button (and its garage tip) shows while the gift is not yet given.
    /// </summary>
    public bool CheckButtonState()
    {
        return !FirstPurchaseReward;
    }
}
