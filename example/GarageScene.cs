/*
 * Builds the Garage scene in code and returns its Garage component. RegisterAssets first registers
 * preview, wheel, paint, tip and panel assets with EngineHost, and one named UITween object is
 * made per entry of TweenNames. An inactive "Garage" root then gets child objects holding the
 * texts, sliders, buttons, scrollers and list controls that Garage reads, and buttons and the
 * toggle are wired to Garage methods. The root is activated only at the end, so Garage's Awake and
 * every child's Awake run after every field is set. Small helpers make named children, add
 * components and build inactive cell templates.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part for the Garage scene: the prefabs and blank art the garage loads, and the objects and
/// references the scene holds. Build() returns the Garage once its Awake has run.
/// </summary>
public static class GarageScene
{
    /// <summary>
    /// One top-level object carrying a UITween is created per name, with tweenName set to that same
    /// name.
    /// </summary>
    static readonly string[] TweenNames =
    {
        "LargeCircle", "BottomPanel", "ButtonSwitch", "CarLock", "CarLock_Play", "UpgradeButton", "OnlyMoney",
        "PaintBanner", "WheelBanner", "BuyCarBanner", "UpgardeBanner", "WatchAdToUnlockInfo", "InfoWindow",
        "LevelAndScenePanel", "CoinAdder", "SettingButton",
    };

    public static Garage Build()
    {
        // Assets are registered before any garage object exists, so they are in place by the time
        // the root is activated at the end.
        RegisterAssets();
        foreach (string tweenName in TweenNames)
        {
            // These objects are not parented to the garage root, so they are active at once and
            // their components wake immediately.
            new GameObject(tweenName).AddComponent<UITween>().tweenName = tweenName;
        }

        GameObject root = new GameObject("Garage");
        root.SetActive(false);
        Transform t = root.transform;
        Garage garage = root.AddComponent<Garage>();
        garage.blackwall = Child("blackwall", t);
        garage.busSpace_Car = Child("busSpace_Car", t).transform;
        garage.busSpace_Plane = Child("busSpace_Plane", t).transform;
        // The target must be assigned before activation, because CarTouchRota.Awake reads
        // target.localEulerAngles.
        garage.CarTouchRota_Car = Rota("CarTouchRota_Car", t, garage.busSpace_Car);
        garage.CarTouchRota_Plane = Rota("CarTouchRota_Plane", t, garage.busSpace_Plane);

        garage.carNeedMoney = Make<Text>("carNeedMoney", t);
        garage.upDateNeedMoney = Make<Text>("upDateNeedMoney", t);
        garage.fullDateNeedMoney = Make<Text>("fullDateNeedMoney", t);
        garage.CarNeedRealMoneyText = Make<Text>("CarNeedRealMoneyText", t);
        garage.speedLevel = Make<Slider>("speedLevel", t);
        garage.speedMaxLevel = Make<Slider>("speedMaxLevel", t);
        garage.handlLevel = Make<Slider>("handlLevel", t);
        garage.handlMaxLevel = Make<Slider>("handlMaxLevel", t);
        garage.speedLevel2 = Make<Slider>("speedLevel2", t);
        garage.speedMaxLevel2 = Make<Slider>("speedMaxLevel2", t);
        garage.handlLevel2 = Make<Slider>("handlLevel2", t);
        garage.handlMaxLevel2 = Make<Slider>("handlMaxLevel2", t);
        // The single displayer's bar is a child named "current", and its slotImage is an Image
        // added to that bar's own object.
        PropertyDisplayer levelDisplayer = Make<PropertyDisplayer>("upgradeLevel", t);
        levelDisplayer.fullValue = 5;
        levelDisplayer.current = Make<ProcessBar>("current", levelDisplayer.transform);
        levelDisplayer.current.withoutTween = true;
        levelDisplayer.current.slotImage = levelDisplayer.current.gameObject.AddComponent<Image>();
        garage.upgradePropertyDisplayer = new[] { levelDisplayer };

        garage.changeCarToggle = Make<Toggle>("changeCarToggle", t);
        // isOn is set before the listener is added, so this assignment does not call OnChangeCar.
        // The listener ignores the new value and calls OnChangeCar on every change.
        garage.changeCarToggle.isOn = true;
        garage.changeCarToggle.onValueChanged.AddListener(isOn => garage.OnChangeCar());
        garage.paintButton = StateButton("paintButton", t);
        garage.wheelButton = StateButton("wheelButton", t);
        garage.upgredeButton = StateButton("upgredeButton", t);
        garage.buyCarButton = StateButton("buyCarButton", t);
        garage.cashBuyCarButton = Make<Button>("cashBuyCarButton", t);
        garage.cashBuyCarButton.onClick.AddListener(garage.BuyCar);
        garage.realMoneyBuyCarButton = Make<Button>("realMoneyBuyCarButton", t);
        garage.realMoneyBuyCarButton.onClick.AddListener(garage.OnRealMoneyBuy);
        garage.claimCarButton = Make<Button>("claimCarButton", t);
        garage.claimCarButton.onClick.AddListener(garage.OnGiftCarClaim);
        garage.watchadButton = Make<Button>("watchadButton", t);
        // The reward-ad component sits on the same object as watchadButton.
        garage.watchadUnlockcar = garage.watchadButton.gameObject.AddComponent<RewardWatchAdButton>();
        Make<Button>("UpgradeYesButton", t).onClick.AddListener(garage.OnClickUpdate);
        Make<Button>("FullUpdateButton", t).onClick.AddListener(garage.OnFullUpdate);
        Make<Button>("PlayButton", t).onClick.AddListener(garage.Play);
        garage.garageButtonImages = new[] { Make<Image>("garageButton0", t), Make<Image>("garageButton1", t) };
        // Two button images and four blank sprites, named car, plane, car2 and plane2.
        garage.garageButtonSprites = new[] { Blank("car"), Blank("plane"), Blank("car2"), Blank("plane2") };

        garage.buyCarScroller = Make<EnhancedScroller>("buyCarScroller", t);
        // The list control lives on the scroller's own object and points back at both the garage
        // and that scroller.
        garage.CarControl = garage.buyCarScroller.gameObject.AddComponent<BuyCarControl>();
        garage.CarControl.garage = garage;
        garage.CarControl.scroller = garage.buyCarScroller;
        garage.CarControl.cellViewPrefab = Cell<BuyCarItemView>("BuyCarCell");
        // The "lock" child becomes lockMark, which BuyCarItemView hides while the entry is
        // unlocked.
        garage.CarControl.cellViewPrefab.lockMark = Child("lock", garage.CarControl.cellViewPrefab.transform);
        garage.paintScroller = Make<EnhancedScroller>("paintScroller", t);
        // The paint and wheel lists repeat the same wiring through ItemControl, each getting its
        // own cell template.
        garage.paintItemControl = ItemControl<PaintItemControl>(garage, garage.paintScroller);
        garage.wheelScroller = Make<EnhancedScroller>("wheelScroller", t);
        garage.wheelControl = ItemControl<WheelItemControl>(garage, garage.wheelScroller);

        TopBarW topBar = Make<TopBarW>("TopBar", t);
        topBar.dailyButton = StateButton("dailyButton", topBar.transform);
        topBar.firstPuechaseButton = StateButton("firstPuechaseButton", topBar.transform);
        topBar.cashButton = Make<Button>("cashButton", topBar.transform);
        // These objects are created only for their components, so no reference to them is kept.
        Make<FirstPurchaseSingleton>("FirstPurchaseSingleton", t);
        Make<LevelAndScenePanelControl>("LevelAndScenePanel", t);
        LevelSelect levelSelect = Make<LevelSelect>("LevelSelect", t);
        levelSelect.map = Make<RectTransform>("map", levelSelect.transform);
        // Three points, level1 to level3, under map, anchored at y 0, 300 and 600.
        levelSelect.levelPoints = new RectTransform[3];
        for (int i = 0; i < levelSelect.levelPoints.Length; i++)
        {
            levelSelect.levelPoints[i] = Make<RectTransform>("level" + (i + 1), levelSelect.map);
            levelSelect.levelPoints[i].anchoredPosition = new Vector2(0, 300 * i);
            // The loop-local copy gives each listener its own value. With i = 0 the button calls
            // PlayLevel(1); capturing i itself would make every button see the final value of i.
            int level = i + 1;
            levelSelect.levelPoints[i].gameObject.AddComponent<Button>().onClick.AddListener(() => levelSelect.PlayLevel(level));
        }

        // Activation runs the deferred Awake calls, now that every reference is assigned.
        root.SetActive(true);
        return garage;
    }

    /// <summary>
    /// The preview of every Car record under ShowBus/&lt;toshow&gt; (a PartyBus with four wheel changers for
    /// cars, a HelicopterDataLoad for helicopters), wheel models, paint textures, the tips and the panels.
    /// </summary>
    static void RegisterAssets()
    {
        // The sets collect resource names across all cars, so a wheel or paint shared by several
        // cars is registered once.
        HashSet<string> wheels = new HashSet<string>();
        HashSet<string> paints = new HashSet<string>();
        foreach (string key in Main.Sington().GetKeysBySchema("Car"))
        {
            GDECarData car;
            GDEDataManager.DataDictionary.TryGetCustom(key, out car);
            // Each preview is an inactive top-level object named after the record's toshow.
            GameObject show = Inactive(car.toshow);
            // Keys containing "plane" get a HelicopterDataLoad; every other key gets a PartyBus.
            if (key.Contains("plane"))
            {
                HelicopterDataLoad heli = show.AddComponent<HelicopterDataLoad>();
                heli.id = key;
                heli.bodyMat = new Material { name = car.toshow };
            }
            else
            {
                PartyBus bus = show.AddComponent<PartyBus>();
                bus.CarName = key;
                bus.body = new Material { name = car.toshow };
                bus.wheel = new Material();
                // Four wheel changers are created as children wheel0 to wheel3 of the preview.
                bus.partybuswheelchanger = new PartyBusWheelChanger[4];
                for (int i = 0; i < 4; i++)
                {
                    bus.partybuswheelchanger[i] = Make<PartyBusWheelChanger>("wheel" + i, show.transform);
                }
            }
            EngineHost.Register("ShowBus/" + car.toshow, show);
            car.paint_list.ForEach(item => paints.Add(item.resouce));
            car.wheel_list.ForEach(item => wheels.Add(item.resouce));
        }
        foreach (string wheel in wheels)
        {
            EngineHost.Register("Wheel/" + wheel, Inactive(wheel));
        }
        foreach (string paint in paints)
        {
            // Each paint is registered as an empty Texture2D named after its resource.
            EngineHost.Register("CarTex/" + paint, new Texture2D { name = paint });
        }
        EngineHost.Register("Garage_Tip1", Inactive("Garage_Tip1"));
        EngineHost.Register("Garage_Tip2", Inactive("Garage_Tip2"));

        GameObject daily = Inactive("DailyPanel");
        daily.AddComponent<DailyPanelW>();
        EngineHost.Register("UIPrefabs/DailyPanel", daily);
        GameObject shop = Inactive("ShopPanel");
        ShopW shopW = shop.AddComponent<ShopW>();
        // closeBtn and coinBtn are plain children of the shop panel.
        shopW.closeBtn = Child("closeBtn", shop.transform);
        shopW.coinBtn = Child("coinBtn", shop.transform);
        EngineHost.Register(SRResources.UIPrefabs.ShopPanel.Path, shop);
        GameObject firstPurchase = Inactive("FirstPuechasePanel");
        firstPurchase.AddComponent<FirstPurchaseW>();
        EngineHost.Register(SRResources.UIPrefabs.FirstPuechasePanel.Path, firstPurchase);
    }

    /// <summary>
    /// The object is created top-level and left inactive, so it serves as a template whose
    /// components do not wake.
    /// </summary>
    static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Passing false keeps the new object's local position, rotation and scale as created, instead
    /// of adjusting them to keep its world placement under the parent.
    /// </summary>
    static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }

    static T Make<T>(string name, Transform parent) where T : Component
    {
        return Child(name, parent).AddComponent<T>();
    }

    static Sprite Blank(string name)
    {
        return new Sprite { name = name };
    }

    static ThreeStateButton StateButton(string name, Transform parent)
    {
        // The Button is added on the same object and stored in _button.
        ThreeStateButton button = Make<ThreeStateButton>(name, parent);
        button._button = button.gameObject.AddComponent<Button>();
        return button;
    }

    static CarTouchRota Rota(string name, Transform parent, Transform target)
    {
        CarTouchRota rota = Make<CarTouchRota>(name, parent);
        rota.target = target;
        return rota;
    }

    /// <summary>
    /// A cell prefab: a scene template kept inactive, which the scroller copies.
    /// </summary>
    static T Cell<T>(string name) where T : EnhancedScrollerCellView
    {
        // cellIdentifier is set to the template's name, which is the value the scroller uses to
        // match reused cells with this template.
        T cell = Inactive(name).AddComponent<T>();
        cell.cellIdentifier = name;
        return cell;
    }

    static T ItemControl<T>(Garage garage, EnhancedScroller scroller) where T : CarItemsControl
    {
        T control = scroller.gameObject.AddComponent<T>();
        control.garage = garage;
        control.scroller = scroller;
        // The template is named after the control's type, so PaintItemControl gets
        // "PaintItemControlCell".
        control.cellViewPrefab = Cell<CarItemsView>(typeof(T).Name + "Cell");
        control.cellViewPrefab.lockMark = Child("lock", control.cellViewPrefab.transform);
        return control;
    }
}
