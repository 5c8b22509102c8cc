// Stand-in for the Zallalin ad and billing SDK: billing answers unpaid (only a test that sets PaidForTest gets BuySucceeded), a reward ad plays to its end at once, and the ad states are kept.
using System.Collections.Generic;
using UnityEngine;

public class ZallalinSDK
{
    static ZallalinSDK instance;

    public bool PaidForTest;
    public readonly List<string> billedKeys = new List<string>();
    public bool bannerClosedAllTheTime;
    public bool houseAdClosedAllTheTime;
    public bool isAdmobInterstitialOpen;

    static ZallalinSDK()
    {
        EngineHost.Cleared += () => instance = null;
    }

    public static ZallalinSDK Instance()
    {
        if (instance == null) instance = new ZallalinSDK();
        return instance;
    }

    public void BillItem(ZallalinComponent target, string key)
    {
        billedKeys.Add(key);
        if (PaidForTest) target.BuySucceeded();
    }

    public void WatchRewardAd(ZallalinComponent target)
    {
        target.OnRewardAdCompleted();
    }

    public void CloseAdMobeBannerAllTheTime()
    {
        bannerClosedAllTheTime = true;
    }

    public void CloseHouseAdAllTheTime()
    {
        houseAdClosedAllTheTime = true;
    }

    public void CloseAdMobeInterstitialAllTheTime()
    {
        isAdmobInterstitialOpen = false;
    }
}
