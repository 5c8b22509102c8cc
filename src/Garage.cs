/*
 * Runs the garage screen. It loads car data into a plane list and a car list, sorted by whether
 * each key contains "plane", spawns one hidden show model per entry, and keeps the model of the
 * selected index active. Two per-type index slots, nowCar_Plane and nowCar_Car, hold the saved
 * choice for each type, while cars, carShows and nowCar track the type on screen. ChangeCarShow
 * points that working set at one type's lists and loads its slot, and OnChangeCar saves the slot
 * of the type being left before calling it. FreashPage redraws lock overlays, buy buttons, stat
 * sliders and prices from cars[nowCar] after purchases, upgrades, drags and type switches, and
 * Play writes the chosen keys into user data before leaving the garage.
 */
using TypeSafe;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using milaTor.Widget;
using DG.Tweening;
using EnhancedUI.EnhancedScroller;
using UnityEngine.Events;
using System;
using DigitalRuby.LightningBolt;
using ExtensityMethodLibrary;
public class Garage:ZallalinComponent
{
    /// <summary>
    /// Working list for the type on screen. ChangeCarShow assigns it the very instance of
    /// cars_Plane or cars_Car, so OnChangeCar can tell which one is shown with a reference == test.
    /// </summary>
    public List<GameDataEditor.GDECarData> cars = new List<GameDataEditor.GDECarData>();
    /// <summary>
    /// Show models matching cars index for index, aliased in the same way to carShows_Plane or
    /// carShows_Car.
    /// </summary>
    public List<GameObject> carShows = new List<GameObject>();
    private int currentlevelindex;
    /// <summary>
    /// Index into cars of the entry being viewed. It changes freely while browsing and is copied
    /// back to a per-type slot only by OnChangeCar or Play.
    /// </summary>
    public int nowCar;

    /// <summary>
    /// 飞机
    /// </summary>
    public int nowCar_Plane = 1;
    /// <summary>
    /// Filled by Awake and FreshCarData with the entries whose key contains "plane". nowCar_Plane
    /// indexes into this list and keeps its default of 1 until Awake finds the saved plane.
    /// </summary>
    public List<GameDataEditor.GDECarData> cars_Plane = new List<GameDataEditor.GDECarData>();
    public List<GameObject> carShows_Plane = new List<GameObject>();
    /// <summary>
    /// Components of the spawned plane models, in the same order as carShows_Plane. ChangeCarShow
    /// turns their canFresh on only while planes are shown.
    /// </summary>
    public List<HelicopterDataLoad> party_Plane = new List<HelicopterDataLoad>();
    public Transform busSpace_Plane;

    /// <summary>
    /// 汽车
    /// </summary>
    public int nowCar_Car = 1;
    /// <summary>
    /// Entries whose key lacks "plane". nowCar_Car indexes here and also defaults to 1.
    /// </summary>
    public List<GameDataEditor.GDECarData> cars_Car = new List<GameDataEditor.GDECarData>();
    public List<GameObject> carShows_Car = new List<GameObject>();
    public List<PartyBus> party_Car = new List<PartyBus>();
    public Transform busSpace_Car;

    /// <summary>
    /// Chooses which per-type lists ChangeCarShow aliases and which saved key GetNowCarNumber looks
    /// up.
    /// </summary>
    public CarType nowCarType;
    public Transform busSpace;
    public Transform ccamera;
    public Text carNeedMoney;
    /// <summary>
    /// The plain sliders show the stat at the current level, and the Max sliders show it at level
    /// 5. FreashPage fills the second set of four with the same values.
    /// </summary>
    public Slider speedLevel;
    public Slider speedMaxLevel;
    public Slider handlLevel;
    public Slider handlMaxLevel;

    public Slider speedLevel2;
    public Slider speedMaxLevel2;
    public Slider handlLevel2;
    public Slider handlMaxLevel2;
    public PropertyDisplayer[] upgradePropertyDisplayer;
    public Text upDateNeedMoney;
    public Text fullDateNeedMoney;
    /// <summary>
    /// True while the "CarLock" tween is shown, so FreashPage plays the show or hide tween only
    /// when the locked state changes.
    /// </summary>
    private bool isnowPageLock;
    public EnhancedUI.EnhancedScroller.EnhancedScroller buyCarScroller;
    public EnhancedUI.EnhancedScroller.EnhancedScroller paintScroller;
    public EnhancedUI.EnhancedScroller.EnhancedScroller wheelScroller;

    public ThreeStateButton paintButton;
    public ThreeStateButton wheelButton;
    public ThreeStateButton upgredeButton;
    public ThreeStateButton buyCarButton;
    public BuyCarControl CarControl;
    public PaintItemControl paintItemControl;
    public WheelItemControl wheelControl;

    public Button cashBuyCarButton;
    public Button realMoneyBuyCarButton;
    public Button claimCarButton;
    public Button watchadButton;
    public Text CarNeedRealMoneyText;
    /// <summary>
    /// When on, OnChangeCar switches to plane mode; when off, to car mode. Start hides the toggle
    /// outside FreeMode0.
    /// </summary>
    public Toggle changeCarToggle;
    public CarTouchRota CarTouchRota_Car;
    public CarTouchRota CarTouchRota_Plane;

    /// <summary>
    /// OnChangeCar gives these two images sprites 1 and 3 in plane mode, and sprites 0 and 2 in car
    /// mode.
    /// </summary>
    public Image[] garageButtonImages;
    public Sprite[] garageButtonSprites;

    public GameObject blackwall;
    public enum CarType
    {
        Plane,
        Car,
    }

    public RewardWatchAdButton watchadUnlockcar;
    public void Awake()
    {
        List<string> carKeysList = Main.Sington().GetKeysBySchema("Car");
        // FreeMode0 hides blackwall, and every other mode shows it.
        if(ModeInfo.GetSington().nowModeType != ModeTypes.FreeMode0)
        {
            blackwall.SetActive(true);
        }
        else
        {
            blackwall.SetActive(false);
        }
        for (int i = 0; i < carKeysList.Count; i++)
        {
            GameDataEditor.GDECarData _data;
            GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom(carKeysList[i], out _data);
            // Keys are sorted by substring, so a key with "plane" anywhere in it goes to the plane
            // list.
            if (carKeysList[i].Contains("plane"))
            {
                cars_Plane.Add(_data);
            }
            else
            {
                cars_Car.Add(_data);
            }
        }

        for(int i=0;i< cars_Plane.Count; i++)
        {
            // Each entry's toshow names a prefab under Resources/ShowBus. SetParent with false
            // places it by busSpace_Plane's local space, and the model starts hidden.
            GameObject go = Instantiate(Resources.Load("ShowBus/" + cars_Plane[i].toshow)) as GameObject;
            party_Plane.Add(go.GetComponent<HelicopterDataLoad>());
            go.transform.SetParent(busSpace_Plane, false);
            carShows_Plane.Add(go);
            go.SetActive(false);
           
            // The entry matching the saved plane key becomes the slot index and is shown. If no
            // entry matches, nowCar_Plane stays 1 and no plane model is active yet.
            if (cars_Plane[i].Key == Main.Sington().GetUserData().nowPlane)
            {
                nowCar_Plane = i;
                carShows_Plane[i].SetActive(true);
            }

        }

        for (int i = 0; i < cars_Car.Count; i++)
        {
            GameObject go = Instantiate(Resources.Load("ShowBus/" + cars_Car[i].toshow)) as GameObject;
            party_Car.Add(go.GetComponent<PartyBus>());
            go.transform.SetParent(busSpace_Car, false);
            carShows_Car.Add(go);
            go.SetActive(false);

            if (cars_Car[i].Key == Main.Sington().GetUserData().nowCar)
            {
                nowCar_Car = i;
                carShows_Car[i].SetActive(true);
            }
           
        }


        // FreeMode1 keeps the inspector value of nowCarType, and every other mode starts on
        // planes.
        if (ModeInfo.GetSington().nowModeType == ModeTypes.FreeMode1)
        {
        }
        else
        {
            nowCarType = CarType.Plane;
        }
        // Start from the list of nowCarType, so that OnChangeCar's first pass checks and stores the
        // index of the list it shows.
        ChangeCarShow();
        OnChangeCar();
    }

    /// <summary>
    /// Handler for the "FreshCarData" notification registered in Start. It rebuilds both data lists
    /// in key order, then re-aliases cars and redraws.
    /// </summary>
    public void FreshCarData()
    {
        List<string> carKeysList = Main.Sington().GetKeysBySchema("Car");
        cars_Plane.Clear();
        cars_Car.Clear();
        for (int i = 0; i < carKeysList.Count; i++)
        {
            GameDataEditor.GDECarData _data;
            GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom(carKeysList[i], out _data);
            if (carKeysList[i].Contains("plane"))
            {
                cars_Plane.Add(_data);
            }
            else
            {
                cars_Car.Add(_data);
            }
        }
        ChangeCarShow();
        FreashPage();
        Debug.Log(">>>>>>>>>>FreshCarData");
    }

    public void checkCarShow()
    {
    }
    /// <summary>
    /// Runs from Awake, again 0.1 s after Start, and whenever the type changes. The surface commit
    /// and unlock check act on the type still on screen, before the toggle branch switches types.
    /// </summary>
    public void OnChangeCar()
    {
        CheckCarSurface();
        checkUnlockCar();
        Debug.Log(" Pre " + nowCar_Car + " --> " + nowCar_Plane + " --> " + nowCar + " --> Time " + Time.time);
        // The toggle being on means plane mode. Each branch first stores nowCar into the slot of
        // the type being left when the shown list is that type's, then loads the other type's
        // index. ChangeCarShow below re-reads nowCar from those slots, so the save must happen first.
        if (changeCarToggle.isOn)
        {
            nowCarType = CarType.Plane;
            UITween.HideTween("LargeCircle");
            CarTouchRota_Car.canRota = false;
            CarTouchRota_Plane.canRota = true;
            UITween.HideTween("BottomPanel");
            UITween.ShowTween("ButtonSwitch");
            if (cars == cars_Car)
                nowCar_Car = nowCar;
            nowCar = nowCar_Plane;
            garageButtonImages[0].sprite = garageButtonSprites[1];
            garageButtonImages[1].sprite = garageButtonSprites[3];
            UITween.HideTween("CarLock");
        }
        else
        {
            nowCarType = CarType.Car;
            UITween.ShowTween("LargeCircle");
            CarTouchRota_Car.canRota = true;
            CarTouchRota_Plane.canRota = false;
            UITween.HideTween("BottomPanel");
            UITween.HideTween("ButtonSwitch");
            if (cars == cars_Plane)
                nowCar_Plane = nowCar;
            nowCar = nowCar_Car;
            garageButtonImages[0].sprite = garageButtonSprites[0];
            garageButtonImages[1].sprite = garageButtonSprites[2];
            UITween.HideTween("CarLock");
        }
        Debug.Log(" End " + nowCar_Car + " --> " + nowCar_Plane + " --> " + nowCar + " --> Time " + Time.time);
        ChangeCarShow();
        CarControl.freshData(true);
        wheelControl.FreshView(true);
        paintItemControl.FreshView(true);
        FreashPage();
        BuyCarClick();
        CarControl.JumpTo(nowCar);
        if (nowCarType == CarType.Car)
        {
            wheelControl.JumpTo(GetNowWheelNumber());
        }
        else
        {
            paintItemControl.JumpTo(GetNowPaintNumber());
        }
    }

    /// <summary>
    /// If the viewed entry is unlocked, its key is saved as the selection for its type. nowCar is
    /// then reloaded from the saved key, so a locked entry reached by browsing falls back to the
    /// last saved one. Example: with nowCar 2 locked and the saved key at index 0, nowCar becomes 0
    /// and only model 0 stays active.
    /// </summary>
    public void checkUnlockCar()
    {
        if (cars[nowCar].isunlcok)
        {
            if (nowCarType == CarType.Car)
            {
                Main.Sington().GetUserData().nowCar = getNowCar().Key;
            }
            else
            {
                Main.Sington().GetUserData().nowPlane = getNowCar().Key;
            }
        }        
        nowCar = GetNowCarNumber();
        for (int i = 0; i < carShows.Count; i++)
        {
            if (i == nowCar)
            {
                carShows[nowCar].SetActive(true);
            }
            else
            {
                if (carShows[i].activeSelf)
                {
                    carShows[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Linear search of cars for the saved key of nowCarType. It returns 0 when nothing matches, so
    /// an unknown key selects the first entry.
    /// </summary>
    public int GetNowCarNumber()
    {
        string nowkey = string.Empty;
        switch (nowCarType)
        {
            case CarType.Plane:
                nowkey = Main.Sington().GetUserData().nowPlane;
                break;
            case CarType.Car:
                nowkey = Main.Sington().GetUserData().nowCar;
                break;
        }

        for (int i = 0; i < cars.Count; i++)
        {
            if (nowkey == cars[i].Key)
            {
                return i;
            }
        }

        return 0;

    }
    /// <summary>
    /// Position of the previewed paint in the viewed entry's paint_list, compared with ==. It
    /// returns 0 when the paint is not in the list.
    /// </summary>
    public int GetNowPaintNumber()
    {
        GameDataEditor.GDEItemData itemdata;
        for (int i = 0; i < cars[nowCar].paint_list.Count; i++)
        {
            itemdata = cars[nowCar].paint_list[i];
            if (itemdata == cars[nowCar].temppaint)
            {
                return i;
            }

        }

        return 0;
    }

    /// <summary>
    /// Same search for tempwheel in wheel_list, again returning 0 when it is absent.
    /// </summary>
    public int GetNowWheelNumber()
    {
        GameDataEditor.GDEItemData itemdata;
        for (int i = 0; i < cars[nowCar].wheel_list.Count; i++)
        {
            itemdata = cars[nowCar].wheel_list[i];
            if (itemdata == cars[nowCar].tempwheel)
            {
                return i;
            }

        }

        return 0;
    }

    /// <summary>
    /// Points cars and carShows at the lists of nowCarType and loads nowCar from that type's slot,
    /// dropping any unsaved nowCar. It sets canFresh true on the shown type's models and false on
    /// the other type's.
    /// </summary>
    public void ChangeCarShow()
    {
        Debug.Log(" ChangeCarShow begine  " + nowCar_Car + " --> " + nowCar_Plane + " --> " + nowCar + " --> Time " + Time.time);
        if (nowCarType == CarType.Plane)
        {
            cars = cars_Plane;
            carShows = carShows_Plane;
            nowCar = nowCar_Plane;
            for(int i=0;i< party_Car.Count; i++)
            {
                party_Car[i].canFresh = false;
            }
            for (int i = 0; i < party_Plane.Count; i++)
            {
                party_Plane[i].canFresh = true;
            }
        }
        if(nowCarType == CarType.Car)
        {
            cars = cars_Car;
            carShows = carShows_Car;
            nowCar = nowCar_Car;
            for (int i = 0; i < party_Car.Count; i++)
            {
                party_Car[i].canFresh = true;
            }
            for (int i = 0; i < party_Plane.Count; i++)
            {
                party_Plane[i].canFresh = false;
            }
        }
    }

    void Start()
    {
        // The true flag makes the 0.1 s delay ignore Time.timeScale. The call runs after the mode
        // checks at the end of this method have set the toggle and nowCarType.
        DOVirtual.DelayedCall(0.1f, delegate ()
            {
                OnChangeCar();
            }, true);
        FreashPage();
        BuyCarClick();
        if (watchadUnlockcar != null)
        {
            // The ad button calls OnClickWatchVideo to start an ad and SuccessWatchADs when the ad
            // finishes.
            watchadUnlockcar.finishWatchAdAction = SuccessWatchADs;
            watchadUnlockcar.availableActionButton = OnClickWatchVideo;
        }
        // Observers are registered by name. ChangeColor and ChangeWheel below cast the sender of
        // the note to CarItemsView.
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeWheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeBoard");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPage");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreshCarData");

        // Each scroller reports the index it settled on after a drag.
        buyCarScroller.DragEndEvent += BuyCarDragEnd;
        paintScroller.DragEndEvent += PaintDragEnd;
        wheelScroller.DragEndEvent += WheelDragEnd;

        paintButton._button.onClick.AddListener(PaintClick);
        wheelButton._button.onClick.AddListener(WheelClick);
        upgredeButton._button.onClick.AddListener(UpgradeClick);
        buyCarButton._button.onClick.AddListener(BuyCarClick);
        // After 2 s, ignoring timescale, the daily bonus window opens on the first entry of the
        // day.
        DG.Tweening.DOVirtual.DelayedCall(2.0f, delegate ()
        {
            if (DailyBonusControl.TodayIsFirstEnterGame())
            {
                GameObject.FindObjectOfType<TopBarW>().OnDailyClick();
            }
        }, true);

        if (FirstPurchaseSingleton.instance != null)
        {
            // Each tip is scheduled while its PlayerPrefs counter is below 1. The counter rises
            // only when the tip actually appears.
            if (PlayerPrefs.GetInt("ShowGarageTip1", 0) < 1 && FirstPurchaseSingleton.instance.CheckButtonState())
            {
                Invoke("ShowGarageTip1", 1f);
            }
        }
        if (ModeInfo.GetSington().nowModeType == ModeTypes.FreeMode0)
        {
            if (PlayerPrefs.GetInt("ShowGarageTip2", 0) < 1)
            {
                Invoke("ShowGarageTip2", 2f);
            }
        }
        else 
        {
            // Outside FreeMode0 only one type is offered. FreeMode1 hides the plane space and
            // forces car mode; any other mode hides the car space and forces planes. In both cases
            // the type toggle is hidden.
            if (ModeInfo.GetSington().nowModeType == ModeTypes.FreeMode1)
            {
                busSpace_Plane.gameObject.SetActive(false);
                nowCarType = CarType.Car;
                changeCarToggle.isOn = false;
                UITween.ShowTween("LargeCircle");
                CarTouchRota_Car.canRota = true;
                CarTouchRota_Plane.canRota = false;
            }
            else
            {
                busSpace_Car.gameObject.SetActive(false);
                nowCarType = CarType.Plane;
            }


            changeCarToggle.gameObject.SetActive(false);
        }
    }

    void OnClickWatchVideo(RewardWatchAdButton target)
    {
        ZallalinSDK.Instance().WatchRewardAd(target);
    }

    /// <summary>
    /// Unlocks whichever entry getNowCar returns when the ad ends, which is the one on screen at
    /// that moment.
    /// </summary>
    public void SuccessWatchADs()
    {
        getNowCar().isunlcok = true;
        FreashPage();
        MasterAudio.PlaySound("Buy");
    }

    [ContextMenu("ShowGarageTip1")]
    public void ShowGarageTip1()
    {
        // Shown only when the WidgetManager stack is empty. Otherwise the counter stays unchanged,
        // and this code does not retry the tip.
        if (WidgetManager.Instance.nowStackSize == 0)
        {
            Instantiate(Resources.Load("Garage_Tip1"));
            PlayerPrefs.SetInt("ShowGarageTip1", PlayerPrefs.GetInt("ShowGarageTip1", 0) + 1);
        }
    }

    [ContextMenu("ShowGarageTip2")]
    public void ShowGarageTip2()
    {
        if (WidgetManager.Instance.nowStackSize == 0)
        {
            Instantiate(Resources.Load("Garage_Tip2"));
            PlayerPrefs.SetInt("ShowGarageTip2", PlayerPrefs.GetInt("ShowGarageTip2", 0) + 1);
        }
    }
    /// <summary>
    /// Browsing: nowCar follows the buy-car scroller without touching the saved slot or user data.
    /// The paint and wheel views are then rebuilt for the new entry.
    /// </summary>
    public void BuyCarDragEnd(int i)
    {

        nowCar = i;
        FreashPage();
        paintItemControl.FreshView(true);
        wheelControl.FreshView(true);
    }

    /// <summary>
    /// The item at index i is matched by key against active cell slot 3, then slot 2. The matching
    /// cell's OnClick runs as a paint item, so selection takes the same path as a tap. If neither
    /// slot holds the item, nothing is selected.
    /// </summary>
    public void PaintDragEnd(int i)
    {
        var thedata = cars[nowCar].paint_list[i];
        CarItemsView calItemView = paintScroller.activeCellViews[3] as CarItemsView;
        if (calItemView._data.Key == thedata.Key)
        {
            calItemView.type = CarItemsView.ItemType.paint;
            calItemView.OnClick();
        }
        else
        {
            CarItemsView calItemView2 = paintScroller.activeCellViews[2] as CarItemsView;
            if (calItemView2._data.Key == thedata.Key)
            {
                calItemView2.type = CarItemsView.ItemType.paint;
                calItemView2.OnClick();
            }
        }
        FreashPage();
    }

    public void WheelDragEnd(int i)
    {
        var thedata = cars[nowCar].wheel_list[i];
        CarItemsView calItemView = wheelScroller.activeCellViews[3] as CarItemsView;
        if (calItemView._data.Key == thedata.Key)
        {
            calItemView.type = CarItemsView.ItemType.wheel;
            calItemView.OnClick();
        }
        else
        {
            CarItemsView calItemView2 = wheelScroller.activeCellViews[2] as CarItemsView;
            if (calItemView2._data.Key == thedata.Key)
            {
                calItemView2.type = CarItemsView.ItemType.wheel;
                calItemView2.OnClick();
            }
        }
        FreashPage();
    }

    /// <summary>
    /// Starts a store purchase for the viewed entry's buycarkeykey. BuySucceeded below is the
    /// override run on success.
    /// </summary>
    public void OnRealMoneyBuy()
    {
        string buycarkey = getNowCar().buycarkeykey;
        print(buycarkey);
        ZallalinSDK.Instance().BillItem(this, buycarkey);
    }

    public override void BuySucceeded()
    {
        getNowCar().isunlcok = true;
        FreashPage();
        MasterAudio.PlaySound("Buy");
    }

    /// <summary>
    /// Saves nowCar into the slot of the shown type, then writes both the car key and the plane key
    /// from their slots. This way the other type's saved choice is written too.
    /// </summary>
    public void Play()
    {
        if (nowCarType == CarType.Plane)
        {
            nowCar_Plane = nowCar;
        }
        else
        {
            nowCar_Car = nowCar;
        }
        // If the previewed paint or wheel is locked, both revert to the committed items. The keys
        // are then written 0.1 s later, after the FreashPartyBusSurface redraw has been posted.
        if (cars[nowCar].temppaint.isunlcok && cars[nowCar].tempwheel.isunlcok)
        {
            Main.Sington().GetUserData().nowCar = GetNowCar().Key;
            Main.Sington().GetUserData().nowPlane = GetNowPlane().Key;
        }
        else
        {
            cars[nowCar].temppaint = cars[nowCar].nowpaint;
            cars[nowCar].tempwheel = cars[nowCar].nowwheel;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
            DOVirtual.DelayedCall(0.1f, delegate ()
            {
                Main.Sington().GetUserData().nowCar = GetNowCar().Key;
                Main.Sington().GetUserData().nowPlane = GetNowPlane().Key;
            }, true);
        }
        print("???????????" + Main.Sington().GetUserData().nowCar + ">>" + Main.Sington().GetUserData().nowPlane);

        // FreeMode0 opens the level panel in this scene. Other modes set level 1 and load the
        // "ingame" scene through the "Loading" scene.
        if (ModeInfo.GetSington().nowModeType == ModeTypes.FreeMode0)
        {
            LevelAndScenePanelControl.instance.Show();
            LevelSelect._instance.FreshMapPosition();
        }
        else
        {
            Main.Sington().GetUserData().nowlevel = 1;
            Loading.LoadScene("ingame", "Loading");
        }
    }

    /// <summary>
    /// Commits a previewed item only if it is unlocked: paint for planes, wheels for cars. The
    /// other kind is left as it is, and the surface redraw is posted either way.
    /// </summary>
    public void CheckCarSurface()
    {
        if (nowCarType == CarType.Plane)
        {
            if (cars[nowCar].temppaint.isunlcok)
            {
                cars[nowCar].nowpaint = cars[nowCar].temppaint;
            }
        }
        if (nowCarType == CarType.Car)
        {
            if (cars[nowCar].tempwheel.isunlcok)
            {
                cars[nowCar].nowwheel = cars[nowCar].tempwheel;
            }
        }

        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }

    /// <summary>
    /// Handler for the ChangeColor notification from a paint cell. An unlocked paint is committed.
    /// A locked one only becomes the preview, announced with a type-specific preview notification.
    /// </summary>
    void ChangeColor(NotificationCenter.Notification note)
    {
        // The sound plays when the picked paint differs from the committed one, even if the pick
        // only becomes a preview.
        if (getNowCar().nowpaint != ((CarItemsView)note.sender)._data)
        {
            MasterAudio.PlaySound("Paint");
        }
        if (((CarItemsView)note.sender)._data.isunlcok)
        {
            getNowCar().nowpaint = ((CarItemsView)note.sender)._data;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
        }
        else
        {
            getNowCar().temppaint = ((CarItemsView)note.sender)._data;
            if (nowCarType == CarType.Plane)
            {
                NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface_Temp_Color");
            }
            else
            {
                NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface_Temp_Paint");
            }

        }
    }

    /// <summary>
    /// Works like ChangeColor, but the sound test compares with the previewed wheel, so picking the
    /// current preview again is silent.
    /// </summary>
    void ChangeWheel(NotificationCenter.Notification note)
    {
        if (getNowCar().tempwheel != ((CarItemsView)note.sender)._data)
        {
            MasterAudio.PlaySound("WheelUpdate");
        }
        if (((CarItemsView)note.sender)._data.isunlcok)
        {
            getNowCar().nowwheel = ((CarItemsView)note.sender)._data;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
        }
        else
        {
            getNowCar().tempwheel = ((CarItemsView)note.sender)._data;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface_Temp_Wheel");
        }
    }

    /// <summary>
    /// GetNowPlane and GetNowCar read the saved per-type slots, not nowCar.
    /// </summary>
    public GameDataEditor.GDECarData GetNowPlane()
    {
        return cars_Plane[nowCar_Plane];
    }

    public GameDataEditor.GDECarData GetNowCar()
    {
        return cars_Car[nowCar_Car];
    }
    /// <summary>
    /// Reads nowCar within the list of nowCarType, giving the entry on screen. This is how it
    /// differs from GetNowCar.
    /// </summary>
    public GameDataEditor.GDECarData getNowCar()
    {
        if (nowCarType == CarType.Car)
        {
            return cars_Car[nowCar];
        }
        return cars_Plane[nowCar];
    }

    public void OnGiftCarClaim()
    {
        GameObject.FindObjectOfType<TopBarW>().OnFirstPuechaseClick();
    }
    /// <summary>
    /// Redraws the page from cars[nowCar]: the controls, the single active model, lock overlays,
    /// buy buttons, upgrade state, stat sliders and prices.
    /// </summary>
    public void FreashPage()
    {
        CarControl.freshData();
        wheelControl.FreshView();
        paintItemControl.FreshView();
        foreach (var item in carShows)
        {
            item.SetActive(false);
        }
        carShows[nowCar].SetActive(true);

        // CarLock_Play appears if either the car or the plane that Play would use is locked. The
        // shown type is read through nowCar, and the other type through its saved slot.
        if (nowCarType == CarType.Car)
        {
            if (cars_Plane[nowCar_Plane].isunlcok == false 
                || cars[nowCar].isunlcok == false)
            {
                UITween.ShowTween("CarLock_Play");
            }
            else
            {
                UITween.HideTween("CarLock_Play");
            }
        }
        else
        {
            if (cars[nowCar].isunlcok == false
                || cars_Car[nowCar_Car].isunlcok == false)
            {
                UITween.ShowTween("CarLock_Play");
            }
            else
            {
                UITween.HideTween("CarLock_Play");
            }
        }


        if (cars[nowCar].isunlcok)
        {
            if (isnowPageLock)
            {
                UITween.HideTween("CarLock");
                isnowPageLock = false;
            }
        }
        else
        {

            // A buycarneedrealmoney of "gift" shows only the claim button. Otherwise, watchad true
            // shows only the ad button, and watchad false shows both the cash and real-money
            // buttons. Example: "gift" with watchad true still shows only the claim button.
            bool isGift_Model = cars[nowCar].buycarneedrealmoney == "gift";
            bool iswatchad_Model = cars[nowCar].buycarneedrealmoney != "gift" && cars[nowCar].watchad;
            bool isreal_Money_Model = cars[nowCar].buycarneedrealmoney != "gift" && cars[nowCar].watchad == false;
            claimCarButton.gameObject.SetActive(isGift_Model);
            cashBuyCarButton.gameObject.SetActive(isreal_Money_Model);
            realMoneyBuyCarButton.gameObject.SetActive(isreal_Money_Model);
            watchadButton.gameObject.SetActive(iswatchad_Model);

            if (isnowPageLock == false)
            {
                UITween.ShowTween("CarLock");
                isnowPageLock = true;
            }

            // ResetCamera is posted on every redraw of a locked entry, not only when the lock
            // first appears.
            NotificationCenter.DefaultCenter.PostNotification(this, "ResetCamera");
        }
        upDateNeedMoney.text = "" + cars[nowCar].upDateMoney;
        // Level 5 is the top level: the upgrade button hides, and the Max sliders are computed
        // with 5 steps.
        if (cars[nowCar].nowLevel == 5)
        {
            UITween.HideTween("UpgradeButton");
        }
        else
        {
            UITween.ShowTween("UpgradeButton");
        }
        // Stats grow linearly with level. Example: speed 40, speedAdd 6 and nowLevel 2 give 52, so
        // the slider reads 0.52; the max, 40 + 5 × 6 = 70, reads 0.70. Handling is scaled by 60
        // instead of 100.
        float _speed = cars[nowCar].speed + cars[nowCar].nowLevel * cars[nowCar].speedAdd;
        float _fullspeed = cars[nowCar].speed + 5 * cars[nowCar].speedAdd;
        float _handle = cars[nowCar].handl + cars[nowCar].nowLevel * cars[nowCar].handlAdd;
        float _fullhandle = cars[nowCar].handl + 5 * cars[nowCar].handlAdd;

        PropertyDisplayer.Fill(upgradePropertyDisplayer, cars[nowCar].nowLevel);

        speedLevel.value = _speed / 100f;
        speedMaxLevel.value = _fullspeed / 100f;
        handlLevel.value = _handle / 60f;
        handlMaxLevel.value = _fullhandle / 60f;

        speedLevel2.value = _speed / 100f;
        speedMaxLevel2.value = _fullspeed / 100f;
        handlLevel2.value = _handle / 60f;
        handlMaxLevel2.value = _fullhandle / 60f;

        carNeedMoney.text = "" + cars[nowCar].money;
        CarNeedRealMoneyText.text = "$" + cars[nowCar].buycarneedrealmoney;
        // A cash price of 0 shows the OnlyMoney tween, and any other price hides it.
        if (cars[nowCar].money == 0)
        {
            UITween.ShowTween("OnlyMoney");
        }
        else
        {
            UITween.HideTween("OnlyMoney");
        }
    }
    public void OnFullUpdate()
    {
        Debug.Log(GetNowCar().fullUpdatekey);
        // Plays a reward ad with this component as the target. OnRewardAdCompleted then raises the
        // viewed entry by one level at no cash cost.
        ZallalinSDK.Instance().WatchRewardAd(this);
    }

    public override void OnRewardAdCompleted()
    {
        cars[nowCar].nowLevel++;
        FreashPage();
        MasterAudio.PlaySound("upgrade");
    }

    public void OnClickUpdate()
    {
        UpgradeYes();
    }

    /// <summary>
    /// Deducts upDateMoney and raises the level when cash covers the cost; cash equal to the cost
    /// is enough. Otherwise it opens an info window that passes "GoShop", the name of the method
    /// below that opens the shop panel.
    /// </summary>
    void UpgradeYes()
    {
        if (Main.Sington().GetUserData().money >= cars[nowCar].upDateMoney)
        {
            Main.Sington().GetUserData().money -= cars[nowCar].upDateMoney;
            cars[nowCar].nowLevel++;
            FreashPage();
            MasterAudio.PlaySound("upgrade");
        }
        else
        {
            InfoWindowsCtrl.AddInfo(gameObject,
               "Not enough cash!\nDo you want to buy some?",
               "GoShop", false, string.Empty,
               false, 0, string.Empty);
        }
    }

    /// <summary>
    /// Uses the same cash check as UpgradeYes, with money as the price. Equal cash is enough and
    /// leaves 0.
    /// </summary>
    public void BuyCar()
    {
        if (Main.Sington().GetUserData().money >= cars[nowCar].money)
        {
            Main.Sington().GetUserData().money -= cars[nowCar].money;
            cars[nowCar].isunlcok = true;
            FreashPage();
            MasterAudio.PlaySound("Buy");
        }
        else
        {
            InfoWindowsCtrl.AddInfo(gameObject,
              "Not enough cash!\nDo you want to buy some?",
              "GoShop", false, string.Empty,
              false, 0, string.Empty);
        }
    }

    void GoShop()
    {
        WidgetManager.Instance.Push(WidgetName.ShopPanle, true);
    }

    /// <summary>
    /// Each tab handler shows one banner and selects one button. The paint tab jumps its scroller
    /// to the preview, refreshes the active cells, then runs PaintDragEnd so the centred cell is
    /// selected again.
    /// </summary>
    public void PaintClick()
    {
        UITween.ShowTween("PaintBanner");
        UITween.HideTween("WheelBanner");
        UITween.HideTween("BuyCarBanner");
        UITween.HideTween("UpgardeBanner");


        paintButton.SetChoosed(true);
        wheelButton.SetChoosed(false);
        upgredeButton.SetChoosed(false);
        buyCarButton.SetChoosed(false);

        int nowPaintNumber = GetNowPaintNumber();
        paintItemControl.JumpTo(nowPaintNumber);     
        paintScroller.RefreshActive();
        PaintDragEnd(nowPaintNumber);
    }

    public void WheelClick()
    {
        UITween.HideTween("PaintBanner");
        UITween.ShowTween("WheelBanner");
        UITween.HideTween("BuyCarBanner");
        UITween.HideTween("UpgardeBanner");

        paintButton.SetChoosed(false);
        wheelButton.SetChoosed(true);
        upgredeButton.SetChoosed(false);
        buyCarButton.SetChoosed(false);
        // Same jump, refresh and re-select sequence as the paint tab, using the previewed wheel.
        int nowWheelNumber = GetNowWheelNumber();
        wheelControl.JumpTo(nowWheelNumber);
        wheelScroller.RefreshActive();
        WheelDragEnd(nowWheelNumber);
    }

    public void UpgradeClick()
    {
        UITween.HideTween("PaintBanner");
        UITween.HideTween("WheelBanner");
        UITween.HideTween("BuyCarBanner");
        UITween.ShowTween("UpgardeBanner");
        paintButton.SetChoosed(false);
        wheelButton.SetChoosed(false);
        upgredeButton.SetChoosed(true);
        buyCarButton.SetChoosed(false);
        // Also closes any open WatchAdToUnlockItem info, as BuyCarClick does.
        WatchAdToUnlockItem.CloseInfo();
    }

    public void BuyCarClick()
    {
        UITween.HideTween("PaintBanner");
        UITween.HideTween("WheelBanner");
        UITween.ShowTween("BuyCarBanner");
        UITween.HideTween("UpgardeBanner");
        paintButton.SetChoosed(false);
        wheelButton.SetChoosed(false);
        upgredeButton.SetChoosed(false);
        buyCarButton.SetChoosed(true);

        // Only this tab triggers a full FreashPage redraw.
        FreashPage();
        WatchAdToUnlockItem.CloseInfo();
    }


    /// <summary>
    /// Unlocks entries 6 and 7 of whichever list cars points to at the time of the call.
    /// </summary>
    public void firstPurchaseReward()
    {
        cars[6].isunlcok = true;
        cars[7].isunlcok = true;
    }
}
