/*
 * Tests run on WorldTest's game world and check the shared services against the game's own data
 * and scenes. They cover car records and their shared paint items, writing a record and reading it
 * back through GDEDataManager, NotificationCenter delivery to live observers, named UITween
 * groups, the BlackScreen fade callback, the copy of the initial mode data on first launch, the
 * Shop's way back through the Loading scene, and sounds and tips. Each test drives frame time
 * through EngineHost.Run or Step and then asserts on component state.
 */
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using Xunit;

public class CoreServicesTests : WorldTest
{
    /// <summary>
    /// Observer used by the notification test: NotificationCenter calls methods by name, so Ping
    /// counts calls with no argument and Note keeps the Notification it was given.
    /// </summary>
    class Listener : MonoBehaviour
    {
        public NotificationCenter.Notification note;
        public int pings;
        void Ping() { pings++; }
        void Note(NotificationCenter.Notification n) { note = n; }
    }

    /// <summary>
    /// Reads a car record out of Main's game data; the result is whatever TryGetCustom leaves in
    /// the out value for that key.
    /// </summary>
    static GDECarData Car(string key)
    {
        GDECarData car;
        Main.Sington().GetGameDate().TryGetCustom(key, out car);
        return car;
    }

    [Fact]
    public void CarRecordLoadsWithItsItems()
    {
        GDECarData car = Car("car2");
        Assert.False(car.isunlcok);
        Assert.Equal(2000, car.money);
        Assert.Equal(6, car.paint_list.Count);
        // The current paint is the very object held at index 0 of the paint list, and car2 and
        // plane2 share that same instance rather than holding equal copies.
        Assert.Same(car.paint_list[0], car.nowpaint);
        Assert.Same(Car("plane2").paint_list[0], car.nowpaint);
        Assert.Equal("Wheel1", car.nowwheel.resouce);
    }

    [Fact]
    public void SavedChangeSurvivesReload()
    {
        Car("car2").isunlcok = true;
        Car("car2").nowpaint = Car("car2").paint_list[2];
        // A fresh record built from the dictionary GDEDataManager now holds shows that the
        // property setters above wrote through to storage and did not just change the cached
        // record.
        var reloaded = new GDECarData();
        Dictionary<string, object> dict;
        GDEDataManager.Get("car2", out dict);
        reloaded.LoadFromDict("car2", dict);
        Assert.True(reloaded.isunlcok);
        Assert.Same(Car("car2").paint_list[2], reloaded.nowpaint);
    }

    [Fact]
    public void NotificationReachesLiveObserversWithAndWithoutArgument()
    {
        var a = new GameObject().AddComponent<Listener>();
        var b = new GameObject().AddComponent<Listener>();
        NotificationCenter.DefaultCenter.AddObserver(a, "Ping");
        NotificationCenter.DefaultCenter.AddObserver(b, "Ping");
        NotificationCenter.DefaultCenter.AddObserver(a, "Note");
        // b is destroyed after it subscribed, so the Ping post reaches only a, which gives the (1,
        // 0) counts below.
        Object.DestroyImmediate(b.gameObject);
        NotificationCenter.DefaultCenter.PostNotification(a, "Ping");
        // The sender here is the destroyed b, yet a still receives Note, so the sender does not
        // decide who is notified.
        NotificationCenter.DefaultCenter.PostNotification(b, "Note");
        Assert.Equal((1, 0), (a.pings, b.pings));
        Assert.Equal("Note", a.note.name);
    }

    static UITween Tween(string name)
    {
        var tween = new GameObject().AddComponent<UITween>();
        tween.tweenName = name;
        tween.targetPosition = new Vector3(0, -100, 0);
        return tween;
    }

    [Fact]
    public void TweenByNameReachesAllItsElements()
    {
        // Two tweens share the name Banner and one is named Other, so HideTween by name must move
        // both Banners and leave Other at y 0.
        UITween a = Tween("Banner"), b = Tween("Banner"), other = Tween("Other");
        UITween.HideTween("Banner");
        EngineHost.Run(0.1f);
        // After 0.1 s the Banner is partway between 0 and its target of -100.
        Assert.True(a.transform.localPosition.y < 0 && a.transform.localPosition.y > -100);
        EngineHost.Run(0.5f);
        // By 0.6 s in all the hide has finished, so b is exactly at -100 and is marked hidden.
        Assert.False(b.isShow);
        Assert.Equal(-100, b.transform.localPosition.y);
        Assert.Equal(0, other.transform.localPosition.y);
        // SetTweenShow puts the Banner back at y 0 with no frame run in between.
        UITween.SetTweenShow("Banner");
        Assert.Equal(0, a.transform.localPosition.y);
    }

    [Fact]
    public void PlayBlackCallsBackWhileBlack()
    {
        float alphaAtCall = -1;
        // The callback records the overlay's alpha at the moment it runs; -1 means it has not run
        // yet.
        BlackScreen.PlayBlack(() => alphaAtCall = Object.FindObjectOfType<BlackScreen>().alpha, 1f);
        EngineHost.Run(0.3f);
        Assert.Equal(-1, alphaAtCall);
        // The callback runs between 0.3 s and 0.6 s, while the screen is fully black (alpha 1); by
        // 1.1 s the overlay has faded back to 0.
        EngineHost.Run(0.3f);
        Assert.Equal(1, alphaAtCall);
        EngineHost.Run(0.5f);
        Assert.Equal(0, Object.FindObjectOfType<BlackScreen>().alpha);
    }

    [Fact]
    public void FirstLaunchCopiesInitModeDataAndLaterLaunchKeepsStored()
    {
        var stored = Resources.Load("Privite/ModeData") as ModeData;
        // This change is made before ModeInfo first exists, so creating it on first launch copies
        // the initial data over the same asset and resets unlock to false.
        stored.modes[1].unlock = true;
        Assert.Same(stored, ModeInfo.GetSington().modeDatas);
        Assert.False(stored.modes[1].unlock);
        Assert.Equal(ModeTypes.FreeMode2, stored.modes[2].ModeTye);
        stored.modes[1].unlock = true;
        // Destroying ModeInfo and getting it again is a later launch: the stored value true set on
        // the line above is kept and not overwritten.
        Object.DestroyImmediate(ModeInfo.GetSington().gameObject);
        Assert.True(ModeInfo.GetSington().modeDatas.modes[1].unlock);
    }

    [Fact]
    public void ShopBackReturnsThroughLoadingOrSceneChange()
    {
        // Starting in Garage makes Garage the last scene once ChangeScene moves on to Shop after 1
        // s.
        Application.LoadLevel("Garage");
        EngineHost.Step();
        ChangeScene.StartChange("Shop", 1f);
        EngineHost.Run(1f);
        Assert.Equal("Garage", ChangeScene.lastSceneName);
        // Back leaves the Shop through the Loading scene, and two frames later Garage is loaded
        // with Shop as the last scene.
        new GameObject().AddComponent<Shop>().Back();
        Assert.Equal("Loading", Application.loadedLevelName);
        EngineHost.Step();
        EngineHost.Step();
        Assert.Equal("Garage", Application.loadedLevelName);
        Assert.Equal("Shop", ChangeScene.lastSceneName);
    }

    [Fact]
    public void FuelWarningPlaysItsSoundAndFreeModeShowsItsTip()
    {
        // Registers the clip under Alarm, the name the panel's warning sound looks up.
        EngineHost.Register("Alarm", new AudioClip());
        var panel = new GameObject().AddComponent<OiShowlPanel>();
        panel.warningSoundName = "Alarm";
        panel.ToggleWarning(true);
        AudioSource alarm = Main.Sington().GetComponent<AudioSource>();
        Assert.True(alarm.isPlaying);
        // The alarm stops even after the game's time scale is changed to 0.5 in between.
        TimeManager.scale = 0.5f;
        panel.ToggleWarning(false);
        Assert.False(alarm.isPlaying);
        // An unknown sound name gives null instead of a playing source.
        Assert.Null(Main.PlaySoundEffect("NoSuchSound"));

        // In FreeMode2, showTip spawns the Tip2_FreeMode prefab, which appears with the (Clone)
        // suffix.
        ModeInfo.GetSington().nowModeType = ModeTypes.FreeMode2;
        EngineHost.Register("Tip2_FreeMode", new GameObject("Tip2_FreeMode"));
        new GameObject().AddComponent<SetCarPositionNode>().showTip();
        Assert.NotNull(GameObject.Find("Tip2_FreeMode(Clone)"));
    }
}
