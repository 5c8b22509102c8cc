/*
 * Drives the garage screen built by GarageScene through its pointer handlers. It checks the
 * selected entry, prices, stats, unlocks, customisation and scene changes against the saved user
 * data. Each helper sends its input and then steps the engine once, so every assertion sees the
 * frame after the input. Drag ends a scroller drag on an index to select that entry, and Tap
 * clicks the visible cell whose data has the given key. Shown reads a UITween by name, and
 * TopPanel reads the widget stack's top entry, or null when the stack is empty.
 */
using System.Linq;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class GarageTests : WorldTest
{
    static GDEUserDataData User => Main.Sington().GetUserData();

    /// <summary>
    /// The garage opened in level mode, switched from the helicopters it opens on to the cars.
    /// </summary>
    static Garage Open()
    {
        Garage garage = GarageScene.Build();
        // 0.2 s lets the garage finish its start-up before the first switch.
        EngineHost.Run(0.2f);
        Switch(garage);
        return garage;
    }

    static void Switch(Garage garage)
    {
        garage.changeCarToggle.OnPointerClick(new PointerEventData());
        EngineHost.Step();
    }

    static void Click(Button button)
    {
        button.OnPointerClick(new PointerEventData());
        EngineHost.Step();
    }

    static void Click(string name)
    {
        Click(GameObject.Find(name).GetComponent<Button>());
    }

    static void Drag(EnhancedUI.EnhancedScroller.EnhancedScroller scroller, int index)
    {
        scroller.EndDragAt(index);
        EngineHost.Step();
    }

    static void Tap(EnhancedUI.EnhancedScroller.EnhancedScroller scroller, string key)
    {
        // Only cell views currently active in the scroller are searched, so the key must belong to
        // an entry on screen; First throws otherwise.
        scroller.activeCellViews.OfType<CarItemsView>().First(c => c._data.Key == key).OnClick();
        EngineHost.Step();
    }

    static bool Shown(string tween) => Object.FindObjectsOfType<UITween>().First(t => t.tweenName == tween).isShow;

    /// <summary>
    /// Reads the wheel object on the first wheel changer of the car at that position in party_Car.
    /// </summary>
    static string WheelShown(Garage garage, int car) => garage.party_Car[car].partybuswheelchanger[0].currentWheel.name;

    /// <summary>
    /// The body's main texture name identifies which paint is on show.
    /// </summary>
    static string PaintShown(Material body) => body.GetTexture("_MainTex").name;

    static WidgetName? TopPanel => WidgetManager.Instance.GetTopWidget()?.Id;

    [Fact]
    public void BrowseShowsTheSavedEntryAndFollowsTheSwitchAndTheListDrag()
    {
        Garage garage = Open();
        // The first car is free ("0") with a speed bar of 0.40. A 100-pixel horizontal drag on the
        // rotator turns the model away from a yaw of 0.
        Assert.Equal("car1", garage.getNowCar().Key);
        Assert.True(garage.carShows_Car[0].activeSelf);
        Assert.Equal("0", garage.carNeedMoney.text);
        Assert.Equal(0.40f, garage.speedLevel.value, 3);
        garage.CarTouchRota_Car.OnDrag(new PointerEventData { delta = new Vector2(100, 0) });
        Assert.NotEqual(0f, garage.busSpace_Car.localEulerAngles.y, 1);

        // Switching to helicopters selects plane1, shows its model and turns off car rotation.
        Switch(garage);
        Assert.Equal(Garage.CarType.Plane, garage.nowCarType);
        Assert.Equal("plane1", garage.getNowCar().Key);
        Assert.True(garage.carShows_Plane[0].activeSelf);
        Assert.False(garage.CarTouchRota_Car.canRota);

        // This click switches back without a step of its own; the step inside Drag covers both.
        garage.changeCarToggle.OnPointerClick(new PointerEventData());
        Drag(garage.buyCarScroller, 3);
        // Index 3 selects car4. Its model replaces the first car's, the 5000 price and the lock
        // show, the bars read 0.49 speed and 26/60 handling, and the rotation is reset to 0.
        Assert.Equal("car4", garage.getNowCar().Key);
        Assert.True(garage.carShows_Car[3].activeSelf);
        Assert.False(garage.carShows_Car[0].activeSelf);
        Assert.Equal("5000", garage.carNeedMoney.text);
        Assert.True(Shown("CarLock"));
        Assert.Equal(0.49f, garage.speedLevel.value, 3);
        Assert.Equal(26f / 60f, garage.handlLevel.value, 3);
        Assert.Equal(0f, garage.busSpace_Car.localEulerAngles.y, 1);
    }

    [Fact]
    public void SavedCarAndHelicopterWithDifferentIndexesStayShownAndSavedThroughOpeningAndSwitching()
    {
        // Unlocks a car and a helicopter that sit at different list positions, so an entry picked
        // by the wrong index would not match.
        foreach (string key in new[] { "car3", "plane2" })
        {
            GDECarData saved;
            GDEDataManager.DataDictionary.TryGetCustom(key, out saved);
            saved.isunlcok = true;
        }
        (User.nowCar, User.nowPlane) = ("car3", "plane2");
        Garage garage = GarageScene.Build();
        EngineHost.Run(0.2f);
        // Built without Open, the garage starts on the helicopters, so plane2 shows first. Each
        // switch must leave both saved keys unchanged.
        Assert.Equal("plane2", garage.getNowCar().Key);
        Switch(garage);
        Assert.Equal("car3", garage.getNowCar().Key);
        Switch(garage);
        Assert.Equal("plane2", garage.getNowCar().Key);
        Assert.Equal(("car3", "plane2"), (User.nowCar, User.nowPlane));

        // After a FreshCarData notification the lists hold 8 cars and 8 helicopters, and the
        // current entry is still plane2.
        NotificationCenter.DefaultCenter.PostNotification(null, "FreshCarData");
        Assert.Equal(("plane2", 8, 8), (garage.getNowCar().Key, garage.cars_Car.Count, garage.cars_Plane.Count));
    }

    [Fact]
    public void UnlockWithCashByAnAdAndAGiftClaimOpensTheFirstPurchasePanel()
    {
        Garage garage = Open();
        // car2 at index 1 is bought for cash: the balance falls to 1000, the entry unlocks and its
        // lock tween hides.
        Drag(garage.buyCarScroller, 1);
        Click(garage.cashBuyCarButton);
        Assert.Equal(1000, User.money);
        Assert.True(garage.getNowCar().isunlcok);
        Assert.False(Shown("CarLock"));

        // The entry at index 2 offers an ad instead of a cash price, and watching it unlocks the
        // entry.
        Drag(garage.buyCarScroller, 2);
        Assert.True(garage.watchadButton.gameObject.activeSelf);
        Assert.False(garage.cashBuyCarButton.gameObject.activeSelf);
        Click(garage.watchadButton);
        Assert.True(garage.getNowCar().isunlcok);

        // The entry at index 6 has a claim button. Claiming opens the first-purchase panel and
        // leaves the entry locked.
        Drag(garage.buyCarScroller, 6);
        Assert.True(garage.claimCarButton.gameObject.activeSelf);
        Click(garage.claimCarButton);
        Assert.Equal(WidgetName.FirstPurchasePanel, TopPanel);
        Assert.False(garage.getNowCar().isunlcok);
    }

    [Fact]
    public void UpgradeWithCashOrAnAdUntilLevelFiveHidesTheButton()
    {
        Garage garage = Open();
        // One cash upgrade takes car1 to level 1 and leaves a balance of 2500. It moves the speed
        // bar from 0.40 to 0.46 and fills the first upgrade slot to 0.2, one step of five.
        Click("UpgradeYesButton");
        Assert.Equal(1, garage.getNowCar().nowLevel);
        Assert.Equal(2500, User.money);
        Assert.Equal(0.46f, garage.speedLevel.value, 3);
        Assert.Equal(0.2f, garage.upgradePropertyDisplayer[0].current.slotImage.fillAmount, 3);
        Assert.True(Shown("UpgradeButton"));

        // Four presses of FullUpdateButton reach level 5 with the coins still at 2500, after which
        // the upgrade button tween is hidden.
        for (int i = 0; i < 4; i++) Click("FullUpdateButton");
        Assert.Equal(5, garage.getNowCar().nowLevel);
        Assert.Equal(2500, User.money);
        Assert.False(Shown("UpgradeButton"));
    }

    [Fact]
    public void PaintAndWheelsCommitWhenUnlockedPreviewWhenLockedAndLeavingRestores()
    {
        Garage garage = Open();
        GDECarData car = garage.getNowCar();
        // wheel2 is unlocked, so tapping it commits it to nowwheel. wheel4 is locked, so only the
        // model shows it while nowwheel stays wheel2. paint2 commits like wheel2.
        Tap(garage.wheelScroller, "wheel2");
        Assert.Equal("wheel2", car.nowwheel.Key);
        Assert.Equal("Wheel2", WheelShown(garage, 0));
        Tap(garage.wheelScroller, "wheel4");
        Assert.Equal("wheel2", car.nowwheel.Key);
        Assert.Equal("Wheel4", WheelShown(garage, 0));
        Tap(garage.paintScroller, "paint2");
        Assert.Equal("paint2", car.nowpaint.Key);
        Assert.Equal("Paint2", PaintShown(garage.party_Car[0].body));

        // Switching to helicopters puts the committed Wheel2 back on the car model. A locked
        // paint5 tapped for plane1 shows on its body material while its saved paint stays paint1.
        Switch(garage);
        Assert.Equal("Wheel2", WheelShown(garage, 0));
        Tap(garage.paintScroller, "paint5");
        Assert.Equal("paint1", garage.getNowCar().nowpaint.Key);
        Assert.Equal("Paint5", PaintShown(garage.party_Plane[0].bodyMat));
    }

    [Fact]
    public void PlaySavesTheChoiceThenOpensTheMapInLevelModeOrLoadsTheGameInFreeMode()
    {
        Garage garage = Open();
        // In level mode with nowlevel 3, Play saves car2 (unlocked here by hand) and plane1 as the
        // choices. It also opens the level panel and places the map at (0, -600).
        User.nowlevel = 3;
        Drag(garage.buyCarScroller, 1);
        garage.getNowCar().isunlcok = true;
        Click("PlayButton");
        Assert.Equal("car2", User.nowCar);
        Assert.Equal("plane1", User.nowPlane);
        Assert.True(LevelAndScenePanelControl.instance.isShow);
        Assert.Equal(new Vector2(0, -600), LevelSelect._instance.map.anchoredPosition);

        // In free mode, Play sets nowlevel to 1 and loads the ingame scene.
        ModeInfo.GetSington().nowModeType = ModeTypes.FreeMode1;
        Application.LoadLevel("Garage");
        Open();
        Click("PlayButton");
        Assert.Equal(1, User.nowlevel);
        Assert.Equal("ingame", Application.loadedLevelName);
    }

    [Fact]
    public void AnOpenLevelPointPlaysItsLevelAndAClosedOneDoesNothing()
    {
        Application.LoadLevel("Garage");
        Open();
        Click("PlayButton");
        // level3 is closed at first, so clicking it leaves nowlevel at 1 and the Garage scene
        // loaded. Once the level entry at index 2 has a star, the click plays level 3, and the
        // scene change lands after one more step.
        Click("level3");
        Assert.Equal((1, "Garage"), (User.nowlevel, Application.loadedLevelName));
        Main.Sington().GetNowLevelData(2).nowStars = 1;
        Click("level3");
        EngineHost.Step();
        Assert.Equal((3, "ingame"), (User.nowlevel, Application.loadedLevelName));
    }

    [Fact]
    public void OpeningShowsTheDailyPanelOnceADayAndEachTipOnce()
    {
        Open();
        // 2.5 s after the first opening, the daily panel is on top and both tip prefabs have been
        // spawned. After popping it and reloading, a second opening shows no panel and neither
        // tip.
        EngineHost.Run(2.5f);
        Assert.Equal(WidgetName.DailyPanel, TopPanel);
        Assert.NotNull(GameObject.Find("Garage_Tip1(Clone)"));
        Assert.NotNull(GameObject.Find("Garage_Tip2(Clone)"));

        WidgetManager.Instance.Pop(false);
        Application.LoadLevel("Garage");
        Open();
        EngineHost.Run(2.5f);
        Assert.Equal(0, WidgetManager.Instance.nowStackSize);
        Assert.Null(GameObject.Find("Garage_Tip1(Clone)"));
        Assert.Null(GameObject.Find("Garage_Tip2(Clone)"));
    }

    [Fact]
    public void TooLittleCashLeavesMoneyAndLockAndItsPromptOpensTheShop()
    {
        Garage garage = Open();
        // car4 costs 5000, so the cash buy leaves the balance at 3000 and the entry locked.
        // Instead it raises the prompt with the garage as target, and the prompt's Yes opens the
        // shop.
        Drag(garage.buyCarScroller, 3);
        Click(garage.cashBuyCarButton);
        Assert.Equal(3000, User.money);
        Assert.False(garage.getNowCar().isunlcok);
        Assert.Same(garage.gameObject, InfoWindowsCtrl.current.target);
        InfoWindowsCtrl.Yes();
        Assert.Equal(WidgetName.ShopPanle, TopPanel);
    }

    [Fact]
    public void PlayWithALockedWheelInPreviewPutsTheCommittedWheelBack()
    {
        Garage garage = Open();
        // A locked wheel3 shown in preview is dropped when Play is pressed: tempwheel and the
        // model go back to wheel1.
        Tap(garage.wheelScroller, "wheel3");
        Assert.Equal("Wheel3", WheelShown(garage, 0));
        Click("PlayButton");
        Assert.Equal("wheel1", garage.getNowCar().tempwheel.Key);
        Assert.Equal("Wheel1", WheelShown(garage, 0));
    }

    [Fact]
    public void TheUnpaidRealMoneyBuyLeavesTheEntryLocked()
    {
        Garage garage = Open();
        // Without PaidForTest the bill for "Buy_car2" goes out, but the entry stays locked and its
        // lock tween stays shown.
        Drag(garage.buyCarScroller, 1);
        Click(garage.realMoneyBuyCarButton);
        Assert.Contains("Buy_car2", ZallalinSDK.Instance().billedKeys);
        Assert.False(garage.getNowCar().isunlcok);
        Assert.True(Shown("CarLock"));
    }
}
