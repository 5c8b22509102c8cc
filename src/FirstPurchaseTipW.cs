/*
 * Tip popup that pays a one-time reward: coinNumber added to the user's money, plus isunlcok set
 * on one car entry. GetReward can be reached from PlayItemAnimFinish or from the OnHide listener
 * added in Start, and the hasGetReward flag makes whichever comes first the only one that pays.
 * After paying, it posts "FreashPage" and runs any pending action stored on
 * FirstPurchaseSingleton.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameDataEditor;
using UnityEngine;
using Random = UnityEngine.Random;

public class FirstPurchaseTipW : ItemsTipW
{
    public GetRewardAnim[] anims;
    public GameObject[] particl;
    public int coinNumber = 100000;

    public List<GDECarData> cars = new List<GDECarData>();

    protected override void Start()
    {
        OnHide.AddListener(GetReward);
        base.Start();
    }


    protected override void PlayItemAnim()
    {
        for (int i = 0; i < anims.Length; i++)
        {
            // Each reward animation is started and then its object deactivated, and every particle
            // object is hidden, before the base animation runs.
            anims[i].PlayAnim();
            anims[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < particl.Length; i++)
        {
            particl[i].SetActive(false);
        }

        base.PlayItemAnim();
    }

    protected override void PlayItemAnimFinish()
    {
        GetReward();
        base.PlayItemAnimFinish();
    }

    /// <summary>
    /// Set on the first GetReward call, so later calls from the hide event or the animation end
    /// return without paying again.
    /// </summary>
    private bool hasGetReward = false;

    public void GetReward()
    {
        if (hasGetReward)
            return;
        hasGetReward = true;

        Main.Sington().GetUserData().money += coinNumber;

        List<string> keys = Main.Sington().GetKeysBySchema("Car");
        for (int i = 0; i < keys.Count; i++)
        {
            GDECarData data;
            GDEDataManager.DataDictionary.TryGetCustom(keys[i], out data);
            cars.Add(data);
        }
        // Requires at least 16 entries from the "Car" schema; with fewer, this index throws.
        cars[15].isunlcok = true;
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
        if (FirstPurchaseSingleton.instance != null && FirstPurchaseSingleton.instance.actionAfterFirstRewardTip != null)
        {
            // The action is cleared before it is invoked, so if the callback leads back here it is
            // not run a second time.
            Action action = FirstPurchaseSingleton.instance.actionAfterFirstRewardTip;
            FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = null;
            action();
        }
    }
}
