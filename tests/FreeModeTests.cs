/*
 * Exercises the free-driving mode's fuel and unlock flow through scene fixtures built in code.
 * FreeModeScene loads a level, sets the mode to FreeMode1, adds the game rule with a car and
 * registers an inactive refuel panel under "OilAddCanvas". Gauge adds the fuel display, and
 * OpenPanel presses its buy button and fetches the spawned panel after one engine step. The fuel
 * each test reads and writes lives in the current mode's data, and the coin balance lives in the
 * user data; both are reached through static singletons. BuyPanel builds the real-money unlock
 * panel and counts successful purchases through its UnityEvent.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class FreeModeTests : WorldTest
{
    /// <summary>
    /// Set by FreeModeScene; the refuel checks read and set this car's canControl.
    /// </summary>
    RCCCarControllerV2 car;

    /// <summary>
    /// Creates an empty child object, for the masks and buttons that the panels only switch on and
    /// off.
    /// </summary>
    static GameObject Obj(string name, Transform parent) => Add<Transform>(name, parent).gameObject;

    /// <summary>
    /// Read on every access, so it follows whichever mode data is current at that moment.
    /// </summary>
    static OilData Oil => ModeInfo.GetSington().nowModeData.oilData;

    static int Money
    {
        get => Main.Sington().GetUserData().money;
        set => Main.Sington().GetUserData().money = value;
    }

    // A free-mode scene with the game rule and the player's car; the refuel panel is the scene's
    // prefab.
    void FreeModeScene(string level)
    {
        Application.LoadLevel(level);
        ModeInfo.GetSington().nowModeType = ModeTypes.FreeMode1;
        var rule = Add<CarParkGameRule>("GameRule");
        rule.userCar = new GameObject("car");
        car = rule.userCar.AddComponent<RCCCarControllerV2>();
        var go = new GameObject("OilAddCanvas");
        // Kept inactive so the panel's Awake does not run while its fields are filled; it is
        // registered as the object the gauge spawns its refuel panel from.
        go.SetActive(false);
        var panel = go.AddComponent<OilAddCanvas>();
        // With this price, the refuel test expects a balance of 2500 after one coin refuel.
        panel.priceNumber = 500;
        panel.price = Add<Text>("price", go.transform);
        panel.remainTime_OneLife = Add<Text>("oneLife", go.transform);
        panel.remainTime_24Hour = Add<Text>("24Hour", go.transform);
        panel.WatchReward = Add<RewardWatchAdButton>("ad", go.transform);
        panel.watchADsMask = Obj("adMask", go.transform);
        panel.buyButtonMask = Obj("buyMask", go.transform);
        panel.coinbuyButtonMask = Obj("coinMask", go.transform);
        panel.waitBuyButton = Obj("wait", go.transform);
        panel.garageButton = Obj("garage", go.transform);
        EngineHost.Register("OilAddCanvas", go);
    }

    OiShowlPanel Gauge()
    {
        // The clip is registered under the name the gauge is given as its warning sound.
        EngineHost.Register("Alarm", new AudioClip());
        var gauge = Add<OiShowlPanel>("Gauge");
        gauge.pesentText = Add<Text>("pesent", gauge.transform);
        gauge.pesentImage = Add<Image>("bar", gauge.transform);
        gauge.remainText = Add<Text>("remain", gauge.transform);
        gauge.realMoneyBuy_OilFlag = Add<Image>("usdFlag", gauge.transform);
        gauge.button = Obj("button", gauge.transform);
        gauge.warningFlag = Obj("warning", gauge.transform);
        // Starts hidden so the tests can tell when the low-fuel warning turns it on.
        gauge.warningFlag.SetActive(false);
        gauge.warningSoundName = "Alarm";
        return gauge;
    }

    static OilAddCanvas OpenPanel(OiShowlPanel gauge)
    {
        gauge.OnBuyOil();
        // One step lets the panel spawned by OnBuyOil become active before the search.
        // FindObjectOfType skips inactive objects, so it never returns the registered template.
        EngineHost.Step();
        return Object.FindObjectOfType<OilAddCanvas>();
    }

    ModeBuyPanel BuyPanel(UnityAction bought)
    {
        var panel = Add<ModeBuyPanel>("Buy");
        panel.priceText = Add<Text>("price", panel.transform);
        panel.usdBuyButton = Add<Button>("usd", panel.transform);
        panel.buySucceedEvent = new UnityEvent();
        panel.buySucceedEvent.AddListener(bought);
        // One step runs the panel's start-up, which fills its price text before the caller reads
        // it.
        EngineHost.Step();
        return panel;
    }

    [Fact]
    public void LockInfoShowsTheStarsOrTheTipAndAPaidPurchaseUnlocks()
    {
        // Gives the first 31 level entries two stars each, so the lock has a star total to show.
        for (int i = 0; i < 31; i++) Main.Sington().GetNowLevelData(i).nowStars = 2;
        var info = Add<FreeModeLockInfo>("Lock");
        info.destStarNumber = new[] { Add<Text>("dest") };
        info.nowStarNumber = new[] { Add<Text>("now") };
        info.StarNumberShowObj = new GameObject("stars");
        info.UnlockTipObj = new GameObject("tip");
        // After one step the lock shows the required and current star counts and hides the unlock
        // tip, since the mode is still locked.
        EngineHost.Step();
        Assert.Equal("36", info.destStarNumber[0].text);
        Assert.Equal("60", info.nowStarNumber[0].text);
        Assert.True(info.StarNumberShowObj.activeSelf);
        Assert.False(info.UnlockTipObj.activeSelf);

        int bought = 0;
        var panel = BuyPanel(() => bought++);
        Assert.Equal("$0.99", panel.priceText.text);
        // PaidForTest makes the purchase succeed: the success event fires once and FreeMode1
        // unlocks. Calling Start again then swaps the star counts for the unlock tip.
        ZallalinSDK.Instance().PaidForTest = true;
        panel.usdBuyButton.onClick.Invoke();
        Assert.Equal(1, bought);
        Assert.True(ModeInfo.GetSington().UnlockFreeMode(ModeTypes.FreeMode1));
        info.Start();
        Assert.False(info.StarNumberShowObj.activeSelf);
        Assert.True(info.UnlockTipObj.activeSelf);

        // StoreCarPosition writes into the current mode's data, so switching to FreeMode2 first
        // decides which entry receives the position.
        ModeInfo.GetSington().nowModeType = ModeTypes.FreeMode2;
        ModeInfo.GetSington().StoreCarPosition(new Vector3(1, 2, 3), new Vector3(0, 90, 0));
        Assert.Equal(new Vector3(1, 2, 3), ModeInfo.GetSington().GetModeData(ModeTypes.FreeMode2).oldPosition);
        Assert.Equal(new Vector3(0, 90, 0), ModeInfo.GetSington().oldCarAngle());
    }

    [Fact]
    public void TheGaugeRunsDownAndWarnsAndThePanelRefuels()
    {
        FreeModeScene("ingame");
        var gauge = Gauge();
        // 20 units show as "20%". After 30 s the gauge is expected at 10%, a loss of one unit
        // every 3 s. At that level the warning flag, the alarm and 7 or 8 vibrations have started.
        Oil.nowOil = 20;
        EngineHost.Step();
        Assert.Equal("20%", gauge.pesentText.text);
        Assert.Equal("24:00", gauge.remainText.text);
        Assert.False(gauge.warningFlag.activeSelf);
        EngineHost.Run(30f);
        Assert.Equal("10%", gauge.pesentText.text);
        Assert.True(gauge.warningFlag.activeSelf);
        Assert.True(Main.Sington().GetComponent<AudioSource>().isPlaying);
        Assert.InRange(Handheld.VibrateCount, 7, 8);

        // Control is taken away first so the test can see the refuel hand it back.
        car.canControl = false;
        // A coin refuel leaves a balance of 2500 and raises the fuel from about 10 to about 70,
        // compared at zero decimal places. Control is returned, and one step later the panel is
        // gone.
        OpenPanel(gauge).OnCoinBuyOil();
        Assert.Equal(2500, Money);
        Assert.Equal(70f, Oil.nowOil, 0);
        Assert.True(car.canControl);
        EngineHost.Step();
        Assert.Null(Object.FindObjectOfType<OilAddCanvas>());

        Oil.nowOil = 30;
        // Watching the ad fills the tank from 30 to 100.
        OpenPanel(gauge).WatchReward.OnClick();
        Assert.Equal(100f, Oil.nowOil);
        EngineHost.Step();

        // With TimeManager.scale at 0 the fuel is expected to stay exactly at the value set. The
        // unpaid real-money buy can then be checked against 50 unchanged.
        TimeManager.scale = 0;
        Oil.nowOil = 50;
        var panel = OpenPanel(gauge);
        panel.OnRealMoneyBuy();
        EngineHost.Step();
        // The purchase is billed under its key but, without PaidForTest, adds no fuel; the panel's
        // two timers read "15:00" and "00:00".
        Assert.Contains("OilKey_2.99", ZallalinSDK.Instance().billedKeys);
        Assert.Equal(50f, Oil.nowOil);
        Assert.Equal("15:00", panel.remainTime_OneLife.text);
        Assert.Equal("00:00", panel.remainTime_24Hour.text);
    }

    [Fact]
    public void DrivenIntoACheckpointItIsTakenPaidAndReplacedAndCanComeBack()
    {
        FreeModeScene("ingame");
        // Thirteen hidden reward points; after one step, 10 of them are shown as the working set
        // in usingPoins.
        var random = new GameObject("Points").AddComponent<FreeModeRandomPoint>();
        random.points = new List<GameObject>();
        random.usingPoins = new List<GameObject>();
        for (int i = 0; i < 13; i++)
        {
            var reward = Add<GuideNodeReward>("Point" + i, random.transform);
            reward.eatEffect = new GameObject("Effect");
            reward.gameObject.SetActive(false);
            random.points.Add(reward.gameObject);
        }
        EngineHost.Step();
        Assert.Equal(10, random.usingPoins.Count(p => p.activeSelf));
        // The car's ParkCube collider is what the test sends to each point's trigger handler.
        var cube = Add<BoxCollider>("ParkCube", car.transform);
        int money = Money;
        // 15 pickups of 13 points: taken points come back and pay again.
        for (int i = 0; i < 15; i++)
        {
            // Always takes the first working point. Each pickup hides it within 0.2 s while it
            // stays in the full list. With only 13 points, 15 pickups can only keep 10 shown if
            // taken points return to the pool.
            var point = random.usingPoins[0];
            point.SendMessage("OnTriggerEnter", cube);
            EngineHost.Run(0.2f);
            Assert.False(point.activeSelf);
            Assert.Contains(point, random.points);
        }
        Assert.Equal(10, random.usingPoins.Count(p => p.activeSelf));
        // Each of the 15 pickups pays 100 coins, plays "Checkpoint" once and leaves one spawned
        // effect: 15 × 100 = 1500 coins.
        Assert.Equal(money + 15 * 100, Money);
        Assert.Equal(15, MasterAudio.PlayedSounds.Count(s => s == "Checkpoint"));
        Assert.Equal(15, Object.FindObjectsOfType<Transform>().Count(t => t.name == "Effect(Clone)"));
    }

    [Fact]
    public void TheWarningHoldsOffWhileTheFuelCanUpdate()
    {
        // In the Garage scene, 18 s after starting from 10 units the fuel is about 11, not lower.
        // CanUpdateOil reports true, and neither the flag nor any vibration has fired, though 10%
        // is the level that warned in-game.
        FreeModeScene("Garage");
        var gauge = Gauge();
        Oil.nowOil = 10;
        EngineHost.Run(18f);
        Assert.True(OilAdder.GetSington().CanUpdateOil());
        Assert.False(gauge.warningFlag.activeSelf);
        Assert.Equal(0, Handheld.VibrateCount);
        Assert.Equal(11f, Oil.nowOil, 1);
    }

    [Fact]
    public void ACoinRefuelWithoutEnoughCoinsChangesNothing()
    {
        FreeModeScene("ingame");
        var gauge = Gauge();
        // Scale 0 keeps the fuel fixed. With only 100 coins, the coin refuel leaves coins, fuel
        // and control unchanged. The panel stays: a Unity Object converts to false once destroyed.
        TimeManager.scale = 0;
        Oil.nowOil = 40;
        Money = 100;
        car.canControl = false;
        var panel = OpenPanel(gauge);
        panel.OnCoinBuyOil();
        EngineHost.Step();
        Assert.Equal(100, Money);
        Assert.Equal(40f, Oil.nowOil);
        Assert.False(car.canControl);
        Assert.True(panel);
    }

    [Fact]
    public void TheFuelStopsAtEmptyAndOpensTheRefuelPanelOnce()
    {
        FreeModeScene("ingame");
        Gauge();
        // Starting from 1 unit, 4 s leaves the tank at exactly 0, not below, and takes control
        // away. One more second still leaves a single refuel panel, so reaching empty opens it
        // only once.
        Oil.nowOil = 1;
        EngineHost.Run(4f);
        Assert.Equal(0f, Oil.nowOil);
        Assert.False(car.canControl);
        EngineHost.Run(1f);
        Assert.Single(Object.FindObjectsOfType<OilAddCanvas>());
    }

    [Fact]
    public void TheUnpaidModePurchaseLeavesTheModeLocked()
    {
        int bought = 0;
        // Without PaidForTest the bill goes out under "FreeMode_0.99" as the only billed key, and
        // neither the unlock nor the success event follows.
        BuyPanel(() => bought++).OnRealMoneyBuy();
        Assert.Equal(new[] { "FreeMode_0.99" }, ZallalinSDK.Instance().billedKeys);
        Assert.False(ModeInfo.GetSington().UnlockFreeMode(ModeTypes.FreeMode1));
        Assert.Equal(0, bought);
    }
}
