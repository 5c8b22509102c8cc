/*
 * Runs the refuel screen that the fuel gauge opens. It offers three ways to add fuel: a reward ad,
 * paying coins, or a real-money purchase through ZallalinSDK that also grants permanent oil.
 * CheckBuyState masks the buttons from PlayerPrefs and OilAdder state and runs again on a
 * "CheckBuyState" notification, while Update keeps the refill and 24-hour timers current. Each
 * success path plays the buy sound, adds fuel through OilAdder, gives the car control back and
 * closes through OnClose.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 油量购买页面
/// </summary>
public class OilAddCanvas : ZallalinComponent
{
    #region Public properties

    //### Real money buy

    public string oilPrice = "$1.99";
    public string oilKey = "OilKey_2.99";

    /// <summary>
    /// Percentage of fuel added by a coin purchase.
    /// </summary>
    public float BuyOilPesent = 60;

    //******************************************************一次性广告播放奖励

    public RewardWatchAdButton WatchReward ;
    /// <summary>
    /// Percentage of fuel added after a finished reward ad.
    /// </summary>
    public float watchAdAwardPesent = 100;

    //******************************************************油量辅助信息



    public GameObject watchADsMask;
    public GameObject buyButtonMask;
    public GameObject coinbuyButtonMask;
    public GameObject buyButton;
    public GameObject waitBuyButton;
    public Text remainTime_24Hour;
    public Text remainTime_OneLife;
    public Text watchAdAwardPesentText;
    public GameObject garageButton;

    public Text realMoneyText;

    public Text price;
    public int priceNumber;
    #endregion

    #region Monobehaviour functions

    private void Awake()
    {
        price.text = priceNumber.ToString();
    }

    private void Start()
    {
        // availableActionButton starts the ad through the SDK when pressed, and
        // finishWatchAdAction grants the fuel reward when the ad completes.
        if (WatchReward != null)
        {
            WatchReward.finishWatchAdAction = SuccessWatchADs;
            WatchReward.availableActionButton = OnClickWatchVideo;
        }

        CheckBuyState();
        NotificationCenter.DefaultCenter.AddObserver(this, "CheckBuyState");
        StartFreshData();
    }
    #endregion
    public void StartFreshData()
    {
        if (watchAdAwardPesentText != null)
        {
            watchAdAwardPesentText.text = watchAdAwardPesent.ToString() + "%";
        }

        if (realMoneyText != null)
        {
            realMoneyText.text = oilPrice.ToString();
        }
        if (price != null)
        {
            price.text = priceNumber.ToString();
        }

    }


    public void CheckBuyState()
    {
        // Once real-money oil is owned, the ad and coin buttons are masked and the wait button
        // shows. With a full tank all three purchase buttons are masked, and otherwise all are
        // open.
        if (PlayerPrefs.GetInt(OilAdder.GetSington().realMoneyBuy_Oil) == 1)
        {
            waitBuyButton.SetActive(true);
            watchADsMask.SetActive(true);
            buyButtonMask.SetActive(false);
            coinbuyButtonMask.SetActive(true);
        }
        else if (OilAdder.GetSington().OilIsFull())
        {
            waitBuyButton.SetActive(false);
            watchADsMask.SetActive(true);
            buyButtonMask.SetActive(true);
            coinbuyButtonMask.SetActive(true);
        }
        else
        {
            waitBuyButton.SetActive(false);
            watchADsMask.SetActive(false);
            buyButtonMask.SetActive(false);
            coinbuyButtonMask.SetActive(false);
        }

        // The garage button appears only in a scene named exactly "ingame".
        if (Application.loadedLevelName == "ingame")
        {
            garageButton.SetActive(true);
        }
        else
        {
            garageButton.SetActive(false);
        }
    }

    public void Update()
    {
        FreshTime();

    }

    public void FreshTime()
    {
        // A full tank shows zero remaining refill time.
        if (!OilAdder.GetSington().OilIsFull())
        {
            OilAdder.GetSington().SetTime(remainTime_OneLife, OilAdder.GetSington().remainAddoilTime);
        }
        else
        {
            OilAdder.GetSington().SetTime(remainTime_OneLife, 0);
        }

        OilAdder.GetSington().SetTime(remainTime_24Hour,OilAdder.GetSington().RemainTime_24Hour);
    }

    public void OnRealMoneyBuy()
    {
                ZallalinSDK.Instance().BillItem(this, oilKey);
    }

    public static bool isForEverOil()
    {
        if (PlayerPrefs.GetInt("isForEverOil", 0) == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void OnCoinBuyOil()
    {
        // Coins are spent only when the balance covers priceNumber; otherwise nothing happens and
        // the screen stays open.
        if (Main.Sington().GetUserData().money >= priceNumber)
        {
            Main.Sington().GetUserData().money -= priceNumber;
            AddOilPersent(BuyOilPesent);
        }
    }

    public override void BuySucceeded()
    {
        
        MasterAudio.PlaySound("Buy");
        PlayerPrefs.SetInt("isForEverOil", 1);
        PlayerPrefs.SetInt(OilAdder.GetSington().realMoneyBuy_Oil, 1);
        // Stores an expiry 24 hours ahead as seconds counted from day of year plus time of day.
        // Example: day 10 at 12:00 gives 10*86400 + 43200 + 86400 = 993600.
        PlayerPrefs.SetString(OilAdder.GetSington().futureTime_24Hour_Oil, ((System.DateTime.Now.DayOfYear * 86400) + System.DateTime.Now.TimeOfDay.TotalSeconds + 86400).ToString());

        // The user's MaxOil value is passed as the amount of fuel to add.
        OilAdder.GetSington().WatchADsdPlayerLife( Main.Sington().GetUserData().MaxOil);
        OilAdder.GetSington().showADsFlag = true;
        // Control is given back only when a CarParkGameRule exists, so the screen also works
        // outside the driving scene.
        if (CarParkGameRule.single)
        {
            CarParkGameRule.single.userCar.GetComponent<RCCCarControllerV2>().canControl = true;
        }

        OnClose();
    }

    void SuccessWatchADs()
    {
        AddOilPersent(watchAdAwardPesent);
    }

    void AddOilPersent(float persent)
    {
        MasterAudio.PlaySound("Buy");
        OilAdder.GetSington().WatchADsdPlayerLife(persent);
        OilAdder.GetSington().showADsFlag = true;

        if (CarParkGameRule.single)
        {
            CarParkGameRule.single.userCar.GetComponent<RCCCarControllerV2>().canControl = true;
        }
        OnClose();
    }
    
    void OnClickWatchVideo(RewardWatchAdButton target)
    {
        ZallalinSDK.Instance().WatchRewardAd(target);
    }

    public void OnClose()
    {
        // Re-arming postOnBuyOil lets OiShowlPanel open this screen again the next time the tank
        // runs empty.
        OilAdder.GetSington().postOnBuyOil = true;
        Destroy(gameObject);
    }

    

    public void OnGarage()
    {
        // Leaves for the Garage scene by way of the Loading scene.
        Loading.LoadScene("Garage", "Loading");
    }
}
