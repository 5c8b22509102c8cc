/*
 * Drives the fuel gauge for the free modes. Start hides it at zero scale in level mode, shows
 * infinity when permanent oil is owned, and turns on fuel use only in scenes whose name contains
 * "ingame". Each Update refreshes the percentage, fill and refill timer from OilAdder, toggles the
 * low-fuel warning with sound and vibration, and drains the current mode's oil. When the oil runs
 * out the car loses control, and an "OnBuyOil" notification makes this panel spawn the refuel
 * canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class OiShowlPanel : MonoBehaviour
{

    public Text pesentText;
    public Image pesentImage;
    public ModeTypes _nowtype;
    public Text remainText;
    public Image realMoneyBuy_OilFlag;
    public GameObject button;
    /// <summary>
    /// While false, Update returns at once; Start sets it false outside free modes, and it is also
    /// set false once permanent oil is owned.
    /// </summary>
    bool isFree;

    public GameObject warningFlag;
    public string warningSoundName;
    private AudioSource warningEffect;

    public float oilWarningLimitMin = 15;
    public bool useDeviceVibrate = true;
    public float vibrateIntervalTimeLimit = 2;

    /// <summary>
    /// Starting at -1, the first warning vibrates once Time.time passes vibrateIntervalTimeLimit -
    /// 1, which is after 1 s with the default of 2.
    /// </summary>
    private float lastVibrateTime = -1;

    private bool isGameing;
    private bool useOil;

    /// <summary>
    /// There is no warning while OilAdder reports it can update oil. Otherwise it warns at or below
    /// oilWarningLimitMin, which is compared with raw nowOil and not with the percentage.
    /// </summary>
    public bool CheckWarningFlag()
    {
        if (OilAdder.GetSington().CanUpdateOil())
        {
            return false;
        }
        if (ModeInfo.GetSington().nowModeData.oilData.nowOil <= oilWarningLimitMin)
        {
            return true;
        }
        return false;
    }

    public void ToggleWarning(bool flag)
    {
        if (flag)
        {
            // The AudioSource from Main.PlaySoundEffect is kept, so later warnings replay it
            // instead of creating another.
            if(warningEffect == null)
            {
                warningEffect = Main.PlaySoundEffect(warningSoundName);
            }

            if(warningEffect != null)
            {
                // Playback only starts at normal time scale.
                if((!warningEffect.isPlaying) && TimeManager.scale == 1)
                {
                    warningEffect.Play();
                }
            }

            
        }else
        {
            if (warningEffect != null)
            {
                if ((warningEffect.isPlaying) && TimeManager.scale != 1)
                {
                    warningEffect.Stop();
                }
            }
        }

        if(warningFlag != null)
        {
            if(warningFlag.activeSelf != flag)
            {
                warningFlag.SetActive(flag);
            }
        }

        if(flag)
        {
            // Vibration is throttled to once per vibrateIntervalTimeLimit seconds for as long as
            // the warning holds.
            if(Time.time - lastVibrateTime > vibrateIntervalTimeLimit)
            {
                Handheld.Vibrate();
                lastVibrateTime = Time.time;

            }
            
        }
    }

    void Start()
    {
        isFree = ModeInfo.GetSington().IsInFreeMode();
        if (!isFree)
        {
            transform.localScale = Vector3.zero;
            ToggleWarning(false);
            return;
        }

        if (OilAddCanvas.isForEverOil())
        {
            isFree = false;
            ToggleWarning(false);
            if (button)
                button.SetActive(false);
            if (pesentText)
                pesentText.text = "∞";
            if (realMoneyBuy_OilFlag)
                realMoneyBuy_OilFlag.enabled = false;
            pesentImage.fillAmount = 1;
        }
        // This registration routes the "OnBuyOil" notification posted by FreashReduce to OnBuyOil
        // below.
        NotificationCenter.DefaultCenter.AddObserver(this, "OnBuyOil");
        _nowtype = ModeInfo.GetSington().nowModeType;
        if(ModeInfo.GetSington().nowModeType == ModeTypes.LevelMode)
        {
            Destroy(gameObject);
        }
        if (Application.loadedLevelName.Contains("ingame"))
        {
            useOil = true;
        }
    }


    void Update()
    {
        if (!isFree)
        {
            return;
        }

        ToggleWarning(CheckWarningFlag());
        FreshData();
        // Checked every frame, so a purchase made while the panel is live switches the gauge to
        // infinity and stops further updates.
        if (OilAddCanvas.isForEverOil())
        {
            isFree = false;
            if (button)
                button.SetActive(false);
            if (pesentText)
                pesentText.text = "∞";
            pesentImage.fillAmount = 1;
            if (realMoneyBuy_OilFlag)
                realMoneyBuy_OilFlag.enabled = false;
        }
        if (useOil)
        {
            FreashReduce();
        }
    }
    void FreashReduce()
    {
        OilData oil = ModeInfo.GetSington().nowModeData.oilData;
        // Drains maxOil over oilUseTime seconds, clamped at 0. Example: with maxOil 100 and
        // oilUseTime 300 the drain is about 0.333 per second, so a full tank lasts 5 minutes.
        oil.nowOil = Mathf.Max(0, oil.nowOil - oil.maxOil / oil.oilUseTime * Time.deltaTime);
        // At empty the car stops and the refuel panel opens once, until that panel closes.
        if (oil.nowOil <= 0 && OilAdder.GetSington().postOnBuyOil)
        {
            OilAdder.GetSington().postOnBuyOil = false;
            CarParkGameRule.single.userCar.GetComponent<RCCCarControllerV2>().canControl = false;
            NotificationCenter.DefaultCenter.PostNotification(this, "OnBuyOil");
        }
    }

    public void FreshData()
    {
        OilAdder.GetSington().SetTime(remainText, OilAdder.GetSington().remainAddoilTime);
        // OilPesent runs from 0 to 100, and the fill divides it by 100 for the image's 0 to 1
        // range.
        pesentText.text = Mathf.RoundToInt(OilAdder.GetSington().OilPesent()) + "%";
        pesentImage.fillAmount = OilAdder.GetSington().OilPesent() / 100f;
        if (realMoneyBuy_OilFlag)
            realMoneyBuy_OilFlag.enabled = (PlayerPrefs.GetInt(OilAdder.GetSington().realMoneyBuy_Oil) == 1 ? true : false);
    }

    public void OnBuyOil()
    {
        Instantiate(Resources.Load("OilAddCanvas"));
    }
}
