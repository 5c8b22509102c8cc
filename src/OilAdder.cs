using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The fuel of the current free mode (ModeInfo's nowModeData.oilData). Outside the "ingame" scene
/// the tank refills, from empty to full over waitFullOilTime seconds.
/// </summary>
public class OilAdder : MonoBehaviour
{
    private static OilAdder sington;
    public static OilAdder GetSington()
    {
        if (sington == null)
        {
            GameObject obj = new GameObject();
            obj.name = "OilAdderSington";
            DontDestroyOnLoad(obj);
            sington = obj.AddComponent<OilAdder>();
        }
        return sington;
    }

    public string realMoneyBuy_Oil = "realMoneyBuy_Oil";
    public string futureTime_24Hour_Oil = "futureTime_24Hour_Oil";
    public bool showADsFlag;
    // Lets the fuel gauge open the refuel panel; OilAddCanvas.OnClose sets it again.
    public bool postOnBuyOil = true;

    OilData Oil
    {
        get { return ModeInfo.GetSington().nowModeData.oilData; }
    }

    public float OilPesent()
    {
        return Oil.nowOil / Oil.maxOil * 100f;
    }

    public bool OilIsFull()
    {
        return Oil.nowOil >= Oil.maxOil;
    }

    public bool CanUpdateOil()
    {
        return !OilIsFull() && !Application.loadedLevelName.Contains("ingame");
    }

    public float remainAddoilTime
    {
        get { return (Oil.maxOil - Oil.nowOil) / Oil.maxOil * Oil.waitFullOilTime; }
    }

    /// <summary>
    /// Seconds left of the real-money fuel day, counted in the seconds-of-the-year form that
    /// OilAddCanvas.BuySucceeded saves.
    /// </summary>
    public float RemainTime_24Hour
    {
        get
        {
            double futureTime;
            if (!double.TryParse(PlayerPrefs.GetString(futureTime_24Hour_Oil, "0"), out futureTime))
            {
                return 0;
            }
            double now = System.DateTime.Now.DayOfYear * 86400 + System.DateTime.Now.TimeOfDay.TotalSeconds;
            return Mathf.Max(0, (float)(futureTime - now));
        }
    }

    public void SetTime(Text text, float seconds)
    {
        if (text == null)
        {
            return;
        }
        int time = Mathf.CeilToInt(seconds);
        text.text = (time / 60).ToString("00") + ":" + (time % 60).ToString("00");
    }

    public void WatchADsdPlayerLife(float percent)
    {
        Oil.nowOil = Mathf.Min(Oil.maxOil, Oil.nowOil + Oil.maxOil * percent / 100f);
    }

    void Update()
    {
        if (!ModeInfo.GetSington().IsInFreeMode())
        {
            return;
        }
        if (CanUpdateOil())
        {
            Oil.nowOil = Mathf.Min(Oil.maxOil, Oil.nowOil + Oil.maxOil / Oil.waitFullOilTime * Time.unscaledDeltaTime);
        }
        if (PlayerPrefs.GetInt(realMoneyBuy_Oil) == 1 && RemainTime_24Hour <= 0)
        {
            PlayerPrefs.SetInt(realMoneyBuy_Oil, 0);
        }
    }
}
