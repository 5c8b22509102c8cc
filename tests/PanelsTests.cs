/*
 * Tests the widget stack and the panels around it: the top bar and back button, the coin shop, the
 * ad-removal purchase, and the first-purchase gift and its items. Widget prefabs are registered
 * under "UIPrefabs/" names as inactive objects for the stack to open. Objects whose fields must be
 * set before start-up are built inactive and switched on afterward. Purchases depend on
 * ZallalinSDK's PaidForTest switch: without it a bill is recorded in billedKeys and nothing is
 * granted. Stack reads WidgetManager.Instance, and Money reads the user's coin balance.
 */
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Kind = FirstPurchaseButtonStateCheck.PurchaseType;

public class PanelsTests : WorldTest
{
    /// <summary>
    /// Registered in Tip as the observer of "FreashPage"; pages counts how often the page refresh
    /// reaches it.
    /// </summary>
    class PageWatcher : MonoBehaviour
    {
        public int pages;
        void FreashPage() { pages++; }
    }

    static WidgetManager Stack => WidgetManager.Instance;
    static int Money => Main.Sington().GetUserData().money;

    static T Make<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        // With false, the object keeps its local position values when parented; a null parent
        // leaves it at the scene root.
        go.transform.SetParent(parent, false);
        return go.AddComponent<T>();
    }

    static GameObject Inactive(string name)
    {
        GameObject go = new GameObject(name);
        // Unity does not run Awake on a component added to an inactive object until the object is
        // activated, so callers can fill fields first.
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Finds the named child directly under c and reports only that child's own active flag.
    /// </summary>
    static bool Shown(Component c, string child) => c.transform.Find(child).gameObject.activeSelf;

    static T Prefab<T>(string path) where T : Widget
    {
        // The widget on this inactive template is returned, so the caller can set its fields
        // before the stack opens it.
        GameObject go = Inactive(path);
        T widget = go.AddComponent<T>();
        EngineHost.Register("UIPrefabs/" + path, go);
        return widget;
    }

    static UITween Tween(string name)
    {
        UITween tween = Make<UITween>(name);
        // The tests read the tween's isShow flag by looking it up through this name.
        tween.tweenName = name;
        return tween;
    }

    static GDECarData Car(int index)
    {
        GDECarData car;
        // The index is a position in the Car schema's key list; the gift tests expect the car at
        // 15 to unlock.
        string key = Main.Sington().GetKeysBySchema("Car")[index];
        GDEDataManager.DataDictionary.TryGetCustom(key, out car);
        return car;
    }

    static void Click(Button button) => button.OnPointerClick(null);

    static TopBarW Bar()
    {
        // Gives every panel the top bar's buttons open a prefab, all of type DailyPanelW.
        foreach (string p in new[] { "DailyPanel", "SpinPrizeWheelPanel", "SettingPanel", "FirstPuechasePanel", "OutletsPurchasePanel" })
            Prefab<DailyPanelW>(p);
        GameObject go = Inactive("TopBar");
        TopBarW bar = go.AddComponent<TopBarW>();
        ThreeStateButton Tsb(string n)
        {
            var b = Make<ThreeStateButton>(n, go.transform);
            b._button = b.gameObject.AddComponent<Button>();
            return b;
        }
        bar.dailyButton = Tsb("Daily");
        bar.dailySpinButton = Tsb("Spin");
        bar.settingButton = Tsb("Setting");
        bar.firstPuechaseButton = Tsb("FirstPurchase");
        bar.outletsButton = Tsb("Outlets");
        bar.cashButton = Make<Button>("Cash", go.transform);
        // Activated once the buttons are set, so the bar's start-up sees them; the level panel is
        // added for the back-button checks.
        go.SetActive(true);
        Make<LevelAndScenePanelControl>("LevelPanel");
        EngineHost.Step();
        return bar;
    }

    static MainBackButton Back()
    {
        GameObject go = Inactive("Back");
        MainBackButton back = go.AddComponent<MainBackButton>();
        back.backButton = go.AddComponent<Button>();
        go.SetActive(true);
        EngineHost.Step();
        return back;
    }

    [Fact]
    public void TopBarButtonsOpenTheirPanelsAndBackClosesThem()
    {
        TopBarW bar = Bar();
        Prefab<DailyPanelW>("ShopPanel");
        MainBackButton back = Back();
        var opens = new (ThreeStateButton, WidgetName)[] {
            (bar.dailyButton, WidgetName.DailyPanel), (bar.dailySpinButton, WidgetName.SpinPrizeWheelPanel),
            (bar.settingButton, WidgetName.SettingPanel), (bar.firstPuechaseButton, WidgetName.FirstPurchasePanel),
            (bar.outletsButton, WidgetName.OutletsPanel) };
        // Each button opens its own panel on top of the stack and is the only button marked
        // chosen.
        foreach (var (button, id) in opens)
        {
            Click(button._button);
            Assert.Equal(id, Stack.GetTopWidget().Id);
            foreach (var (other, _) in opens) Assert.Equal(other == button, other.choosed);
        }
        // The cash button opens the shop and clears the outlets mark.
        Click(bar.cashButton);
        Assert.Equal(WidgetName.ShopPanle, Stack.GetTopWidget().Id);
        Assert.False(bar.outletsButton.choosed);

        // Back closes the outlets panel reopened over the shop, leaving the shop on top and active
        // with the mark cleared.
        Click(bar.outletsButton._button);
        Click(back.backButton);
        Assert.Equal(WidgetName.ShopPanle, Stack.GetTopWidget().Id);
        Assert.True(Stack.GetTopWidget().gameObject.activeSelf && !bar.outletsButton.choosed);

        while (Stack.nowStackSize > 0) Click(back.backButton);
        LevelAndScenePanelControl.instance.Show();
        Click(back.backButton);
        Assert.False(LevelAndScenePanelControl.instance.isShow);
    }

    [Fact]
    public void ShopFillsItsPacksAndOnlyAPaidBillAddsCoins()
    {
        Shop shop = Make<Shop>("Shop");
        for (int i = 0; i < 3; i++)
        {
            BuyCashButton b = Make<BuyCashButton>("Pack" + i, shop.transform);
            b.icon = b.gameObject.AddComponent<Image>();
            b.hotImage = Make<Image>("Hot", b.transform);
            b.priceText = Make<Text>("Price", b.transform);
            b.coinText = Make<Text>("Coins", b.transform);
            shop.itemsPurchaseKey.Add("coin" + i);
            shop.itemsPurchasePrice.Add(0.99f + i);
            shop.itemsAddCoinCount.Add(1000 * (i + 1));
            shop.cashButtonsIcons.Add(new Sprite());
        }
        shop.hotCount = 1;
        // Moving the third pack to the front shows that packs are filled by position.
        // cashButtons[2] is the object named Pack1, yet it receives key coin2, "$2.99" (0.99 + 2),
        // 3000 coins (1000 × 3) and the third icon.
        shop.transform.GetChild(2).SetSiblingIndex(0);
        shop.GetCashButtons();
        shop.FillInfos();
        BuyCashButton last = shop.cashButtons[2];
        Assert.Equal(("Pack1", "coin2", "$2.99", "3000"), (last.name, last.key, last.priceText.text, last.coinText.text));
        Assert.Same(shop.cashButtonsIcons[2], last.icon.sprite);
        // With hotCount 1 the hot mark shows on the last pack and not on the middle one; an
        // AutoChangeMoney text under it reads "3000" after a step.
        Assert.True(Shown(last, "Hot") && !Shown(shop.cashButtons[1], "Hot"));
        Text shown = Make<Text>("Shown", last.transform);
        shown.gameObject.AddComponent<AutoChangeMoney>();
        EngineHost.Step();
        Assert.Equal("3000", shown.text);

        int money = Money;
        // An unpaid click bills coin2 and leaves the balance alone; with PaidForTest a second
        // click adds the 3000 coins.
        last.OnPointerClick(null);
        Assert.Equal(("coin2", money), (ZallalinSDK.Instance().billedKeys[0], Money));
        ZallalinSDK.Instance().PaidForTest = true;
        last.OnPointerClick(null);
        Assert.Equal(money + 3000, Money);
    }

    [Fact]
    public void ShopPanelHidesCoinAdderAndBackReturnsToTheGarage()
    {
        ShopW prefab = Prefab<ShopW>("ShopPanel");
        prefab.closeBtn = Make<Transform>("Close", prefab.transform).gameObject;
        prefab.coinBtn = Make<Transform>("Coin", prefab.transform).gameObject;
        UITween coinAdder = Tween("CoinAdder");
        // Pushing the shop panel hides the CoinAdder tween, and popping it shows the tween again.
        Stack.Push(WidgetName.ShopPanle, true);
        Assert.False(coinAdder.isShow);
        Stack.Pop(true);
        Assert.True(coinAdder.isShow);

        // Back goes through the Loading scene and reaches the last scene, Garage, one step later.
        ChangeScene.lastSceneName = "Garage";
        Make<Shop>("Shop").Back();
        Assert.Equal("Loading", Application.loadedLevelName);
        EngineHost.Step();
        Assert.Equal("Garage", Application.loadedLevelName);
    }

    static UsdRemoveADButton RemoveAdButton()
    {
        // FirstPurchaseSingleton and the tip prefab exist before the button, and one step runs the
        // button's start-up.
        Make<FirstPurchaseSingleton>("FirstPurchase");
        Prefab<RemoveAdTipW>("RemoveAdTipPanel");
        UsdRemoveADButton button = Make<UsdRemoveADButton>("RemoveAD");
        EngineHost.Step();
        return button;
    }

    [Fact]
    public void RemoveAdsBillsUnpaidAndAPaidAnswerClosesAdsAndTipsOnce()
    {
        UsdRemoveADButton button = RemoveAdButton();
        UITween panel = Tween("RemoveAdPanel");
        // Car 15 is unlocked first, the state the gift leaves, so the tip can follow the paid
        // press. In the next test the car stays locked and the tip waits for the gift.
        Car(15).isunlcok = true;
        int money = Money;
        // Unpaid, the press bills "RemoveAD" and changes neither the coins nor the banner flag.
        button.OnPointerUp(null);
        Assert.Equal("RemoveAD", ZallalinSDK.Instance().billedKeys[0]);
        Assert.False(money != Money || ZallalinSDK.Instance().bannerClosedAllTheTime);

        int closed = 0;
        button.closeAdditionAction.AddListener(() => closed++);
        // Paid, the press gives 60000 coins, closes house ads with RemoveLargeHouseAD saved as 1,
        // hides the panel tween and invokes closeAdditionAction once. 0.6 s later the tip is on
        // top. A second paid press after popping it opens no tip.
        ZallalinSDK.Instance().PaidForTest = true;
        button.OnPointerUp(null);
        Assert.Equal(money + 60000, Money);
        Assert.True(ZallalinSDK.Instance().houseAdClosedAllTheTime && PlayerPrefs.GetInt("RemoveLargeHouseAD") == 1);
        Assert.False(panel.isShow || closed != 1);
        EngineHost.Run(0.6f);
        Assert.IsType<RemoveAdTipW>(Stack.GetTopWidget());
        Stack.Pop(true);
        button.OnPointerUp(null);
        EngineHost.Run(0.6f);
        Assert.Equal(0, Stack.nowStackSize);
    }

    [Fact]
    public void APaidRemoveAdsPressBeforeTheGiftShowsItsTipOnceAfterTheGiftTipHasPaid()
    {
        UsdRemoveADButton button = RemoveAdButton();
        // Paid before the gift, no tip comes within 0.6 s. Once the gift tip is pushed and its 7.1
        // s have run, the ad tip appears. After popping it, the stack is still empty 1 s later, so
        // the tip shows only once.
        ZallalinSDK.Instance().PaidForTest = true;
        button.OnPointerUp(null);
        EngineHost.Run(0.6f);
        Assert.Equal(0, Stack.nowStackSize);
        Tip(Make<PageWatcher>("Garage"));
        EngineHost.Run(7.1f);
        Assert.IsType<RemoveAdTipW>(Stack.GetTopWidget());
        Stack.Pop(true);
        EngineHost.Run(1f);
        Assert.Equal(0, Stack.nowStackSize);
    }

    [Fact]
    public void RemoveAdPanelAndSocialButtonsShowAndHideTheirTweens()
    {
        UITween panel = Tween("RemoveAdPanel"), social = Tween("SocialButton");
        // After the button's start-up the panel tween is hidden; the opener shows it and, after a
        // step, has switched itself off.
        RemoveAdButton();
        Assert.False(panel.isShow);
        open_RemoveAdPanel opener = Make<open_RemoveAdPanel>("Open");
        opener.onClick();
        Assert.True(panel.isShow);
        EngineHost.Step();
        Assert.False(opener.gameObject.activeSelf);

        Toggle toggle = Make<Toggle>("Social");
        openOrclose toggler = toggle.gameObject.AddComponent<openOrclose>();
        // openOrclose follows the toggle's isOn: off hides the social tween and on shows it.
        toggler.Click();
        Assert.False(social.isShow);
        toggle.isOn = true;
        toggler.Click();
        Assert.True(social.isShow);
    }

    static FirstPurchaseTipW Tip(PageWatcher watcher)
    {
        FirstPurchaseTipW tip = Prefab<FirstPurchaseTipW>("FirstPuechasePanel");
        tip.uiAnimation = Make<UiAnimation>("Congratulation", tip.transform);
        tip.uiAnimation.animator = tip.uiAnimation.gameObject.AddComponent<Animator>();
        GetRewardAnim anim = Make<GetRewardAnim>("Coins", tip.transform);
        anim.animator = anim.gameObject.AddComponent<Animator>();
        tip.anims = new[] { anim };
        tip.particl = new GameObject[0];
        // The watcher receives "FreashPage" notifications, which
        // FirstPurchaseTipPlaysThenPaysAndCloses counts.
        NotificationCenter.DefaultCenter.AddObserver(watcher, "FreashPage");
        // The tip is pushed in the first-purchase panel's place: no WidgetName of its own.
        return (FirstPurchaseTipW)Stack.Push(WidgetName.FirstPurchasePanel, true);
    }

    [Fact]
    public void FirstPurchaseTipPlaysThenPaysAndCloses()
    {
        PageWatcher watcher = Make<PageWatcher>("Garage");
        int money = Money;
        FirstPurchaseTipW tip = Tip(watcher);
        // 1 s in, the congratulation animation is in Play and no coins are paid. 6 s later the
        // reward animation runs and 100000 coins are paid. Car 15 is then unlocked, the page has
        // been refreshed once and the stack is empty.
        EngineHost.Run(1f);
        Assert.Equal(("Play", money), (tip.uiAnimation.animator.CurrentState, Money));
        EngineHost.Run(6f);
        Assert.Equal(("GetReward", money + 100000), (tip.anims[0].animator.CurrentState, Money));
        Assert.True(Car(15).isunlcok && watcher.pages == 1 && Stack.nowStackSize == 0);
    }

    [Fact]
    public void FirstPurchaseItemsAlreadyUnlockedLoseTheirBuyParts()
    {
        // Built inactive so each item's fields and children exist before start-up runs on
        // activation; each mask starts hidden.
        GameObject go = Inactive("FirstPurchase");
        FirstPurchaseControl control = go.AddComponent<FirstPurchaseControl>();
        FirstPurchaseButtonStateCheck Item(Kind type, int number)
        {
            FirstPurchaseButtonStateCheck item = Make<FirstPurchaseButtonStateCheck>("Item", go.transform);
            (item.firstPurchaseControl, item.type, item.number) = (control, type, number);
            item.gameObject.AddComponent<Button>();
            item.gameObject.AddComponent<ButtonScaleTween>();
            item.gameObject.AddComponent<FirstPurchaseItem>();
            foreach (string n in new[] { "BuyButton", "Special", "mask" }) Make<Transform>(n, item.transform);
            item.transform.Find("mask").gameObject.SetActive(false);
            return item;
        }
        var car = Item(Kind.Car, 0);
        var lockedCar = Item(Kind.Car, 1);
        var map = Item(Kind.Map, 0);
        go.SetActive(true);

        // Car 0 counts as already unlocked: its buy button is hidden, its Button and scale tween
        // are disabled and its mask shows. Car 1 keeps its buy button. Map 0 loses its Special
        // child and its Button.
        Assert.False(Shown(car, "BuyButton") || car.GetComponent<Button>().enabled || car.GetComponent<ButtonScaleTween>().enabled);
        Assert.True(Shown(car, "mask"));
        Assert.True(Shown(lockedCar, "BuyButton") && lockedCar.GetComponent<Button>().enabled);
        Assert.False(Shown(map, "Special") || map.GetComponent<Button>().enabled);
    }

    [Fact]
    public void ASecondPressOfAMarkedButtonClosesItsPanel()
    {
        TopBarW bar = Bar();
        UITween settingTween = Tween("SettingButton");
        // With SettingButton set as the tween target, a first press shows the tween. A second
        // press closes the panel, clears the mark and hides the tween.
        UITween.SetTweenTarget("SettingButton");
        Click(bar.settingButton._button);
        Assert.True(settingTween.isShow);
        Click(bar.settingButton._button);
        Assert.False(Stack.nowStackSize > 0 || bar.settingButton.choosed || settingTween.isShow);
    }

    [Fact]
    public void ASettingsPanelCopiedFromItsPrefabHidesItsTweenWhenBackClosesIt()
    {
        TopBarW bar = Bar();
        SettingPanelW prefab = Prefab<SettingPanelW>("SettingPanel");
        ((Widget)prefab).OnHide.AddListener(prefab.OnHide);
        UITween settingTween = Tween("SettingButton");
        UITween.SetTweenTarget("SettingButton");
        MainBackButton back = Back();
        Click(bar.settingButton._button);
        Assert.True(settingTween.isShow);
        Click(back.backButton);
        Assert.False(settingTween.isShow);
    }

    [Fact]
    public void BackOnAnEmptyStackWithTheLevelPanelHiddenLeavesForCover()
    {
        Application.LoadLevel("Garage");
        Bar();
        MainBackButton back = Back();
        // Back with an empty stack and the level panel hidden loads Cover after 2.1 s and records
        // Garage as the last scene.
        Click(back.backButton);
        EngineHost.Run(2.1f);
        Assert.Equal(("Cover", "Garage"), (Application.loadedLevelName, ChangeScene.lastSceneName));
    }

    [Fact]
    public void APanelClosedAnotherWayLeavesTheStackAfterTheCheck()
    {
        TopBarW bar = Bar();
        Click(bar.dailyButton._button);
        // The top panel is switched off directly, not through the stack. Within 0.7 s the stack
        // empties and the daily mark clears.
        Stack.GetTopWidget().gameObject.SetActive(false);
        EngineHost.Run(0.7f);
        Assert.False(Stack.nowStackSize > 0 || bar.dailyButton.choosed);
    }

    [Fact]
    public void TheGiftPaysOnlyOnceWhenClosedEarlyAndItsTimersCloseNoOtherPanel()
    {
        int money = Money;
        Tip(Make<PageWatcher>("Garage"));
        Prefab<DailyPanelW>("ShopPanel");
        EngineHost.Run(1f);
        // Popped after 1 s, the gift pays its 100000 at once. Seven more seconds with the shop
        // pushed pay nothing more and leave the shop on top.
        Stack.Pop(true);
        Assert.Equal(money + 100000, Money);
        Stack.Push(WidgetName.ShopPanle, true);
        EngineHost.Run(7f);
        Assert.Equal(money + 100000, Money);
        Assert.Equal(WidgetName.ShopPanle, Stack.GetTopWidget().Id);
    }
}
