using System;
using UnityEngine;

/// <summary>
/// The daily bonus: the first visit of a calendar day opens it, and its ad reward can be taken once a day.
/// </summary>
public class DailyBonusControl : ZallalinComponent
{
    public static event Action OnGetReward;
    public int adsRewardCoin = 1000;

    static string Today()
    {
        return DateTime.Now.ToString("yyyyMMdd");
    }

    public static bool TodayIsFirstEnterGame()
    {
        if (PlayerPrefs.GetString("LastEnterDay", string.Empty) == Today())
        {
            return false;
        }
        PlayerPrefs.SetString("LastEnterDay", Today());
        return true;
    }

    public static bool HasGotAdsReward()
    {
        return PlayerPrefs.GetString("AdsRewardDay", string.Empty) == Today();
    }

    public void OnWatchAdsClick()
    {
        if (!HasGotAdsReward())
        {
            ZallalinSDK.Instance().WatchRewardAd(this);
        }
    }

    public override void OnRewardAdCompleted()
    {
        PlayerPrefs.SetString("AdsRewardDay", Today());
        Main.Sington().GetUserData().money += adsRewardCoin;
        if (OnGetReward != null)
        {
            OnGetReward();
        }
    }
}
