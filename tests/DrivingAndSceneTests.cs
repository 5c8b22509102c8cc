/*
 * Tests build small scenes by hand and check driving controls, stunts, scene look and the editor
 * helpers frame by frame. Each test creates objects with Add, feeds input and trigger or wheel
 * contacts through SendMessage, SetGroundHit or RaiseEvent, advances time with EngineHost.Run or
 * Step, and then asserts on positions, axes, time scale, fill amounts and whether objects still
 * exist. The helpers at the top make the shared pieces: a tagged player collider, the stunt popup
 * scene, a stunt trigger fired at the player, and the joystick's Vertical axis.
 */
using System.Collections.Generic;
using System.Linq;
using CnControls;
using FluffyUnderware.Curvy;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingAndSceneTests : WorldTest
{
    // Receives the wheel contacts.
    class Listener : MonoBehaviour
    {
        /// <summary>
        /// One list can be shared by several listeners, so it keeps the order of messages across
        /// colliders.
        /// </summary>
        public List<string> heard = new List<string>();
        void OnWheelHitEnter() => heard.Add("enter " + name);
        void OnWheelHitExit() => heard.Add("exit " + name);
    }

    /// <summary>
    /// Positions match when they lie within 0.01 of each other; the message shows both vectors on
    /// failure.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual);

    /// <summary>
    /// The scripts under test look for the Player tag, so the car gets that tag and a BoxCollider
    /// to hit triggers with.
    /// </summary>
    static Collider Player() => new GameObject("car") { tag = "Player" }.AddComponent<BoxCollider>();

    static float Vertical => CnInputManager.GetAxis("Vertical");

    /// <summary>
    /// Builds the stunt popup display with a text template it can copy for each popup, plus the
    /// StuntDetector it works with.
    /// </summary>
    StuntInfoShow StuntScene()
    {
        var show = Add<StuntInfoShow>("StuntInfo");
        show.simpleText = new GameObject("template");
        show.simpleText.AddComponent<RectTransform>();
        show.simpleText.AddComponent<Text>();
        Add<StuntDetector>("StuntDetector");
        return show;
    }

    /// <summary>
    /// Each stunt gets its own trigger named after it, entered at once by the given player
    /// collider.
    /// </summary>
    static void Stunt(string name, Collider player)
    {
        var trigger = Add<StuntTrigger>(name);
        trigger.stuntName = name;
        trigger.SendMessage("OnTriggerEnter", player);
    }

    [Fact]
    public void TheButtonsDriveAndBrakeAndTheCarStopsAndWheelsReport()
    {
        var rule = Add<CarParkGameRule>("GameRule");
        var stick = Add<SimpleJoystick>("Joystick");
        var up = Add<Up>("Up");
        var down = Add<Down>("Down");
        up.SimpleJoystick = down.SimpleJoystick = stick;
        // Pressing Up sets Vertical to 1 and releasing it sets it back to 0; Down's press gives
        // -1.
        up.OnPointerDown(null);
        Assert.Equal(1, Vertical);
        up.OnPointerUp(null);
        Assert.Equal(0, Vertical);
        down.m_OnPointerDown();
        Assert.Equal(-1, Vertical);
        // With no release at all, Vertical is back to 0 after 0.12 s.
        EngineHost.Run(0.12f);
        Assert.Equal(0, Vertical);

        var brake = Add<BackLightCon>("Brake");
        // Pressing the brake lights the back lights and clears the rule's forward flag.
        rule.iaForward = true;
        brake.OnPointerDown(null);
        Assert.True(brake.isbacklight);
        Assert.False(rule.iaForward);
        brake.OnPointerUp(null);
        Assert.False(brake.isbacklight);

        var car = Player();
        // The car starts 2 units up and moving along x at 5, so the stop must cancel both its
        // position and its velocity.
        car.transform.position = new Vector3(0, 2, 0);
        car.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(5, 0, 0);
        rule.userCar = car.gameObject;
        var control = car.gameObject.AddComponent<RCCCarControllerV2>();
        var stop = Add<AutomaticStop>("AutoStop");
        stop.StopPosition = new GameObject("StopPoint").transform;
        stop.StopPosition.position = new Vector3(10, 0, 5);
        stop.StopPosition.forward = Vector3.right;
        // The game's time scale is 0, and the automatic stop still runs to its end.
        TimeManager.scale = 0;
        // A wheel child of the car enters the stop trigger, not the car's own collider.
        stop.SendMessage("OnTriggerEnter", Add<BoxCollider>("wheel", car.transform));
        EngineHost.Run(1.1f);
        // After 1.1 s the car is at the stop point's x and z but keeps its own height of 2, faces
        // the point's forward, has no velocity and can no longer be controlled.
        Near(new Vector3(10, 2, 5), car.transform.position);
        Near(Vector3.right, car.transform.forward);
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
        Assert.False(control.canControl);

        var wheel = Add<WheelCollider>("Wheel");
        var listener = wheel.gameObject.AddComponent<WheelColiiderEnter>();
        var road = Add<BoxCollider>("Road");
        var grass = Add<BoxCollider>("Grass");
        // The Road and Grass listeners share one list, so the assert sees the full order: each
        // ground change exits the old collider before it enters the new one, and null exits the
        // last.
        var heard = road.gameObject.AddComponent<Listener>().heard = grass.gameObject.AddComponent<Listener>().heard;
        wheel.SetGroundHit(road);
        EngineHost.Run(0.1f);
        wheel.SetGroundHit(grass);
        EngineHost.Step();
        wheel.SetGroundHit(null);
        EngineHost.Step();
        Assert.Equal(new[] { "enter Road", "exit Road", "enter Grass", "exit Grass" }, heard);
    }

    [Fact]
    public void AStuntShowsItsScoreAndASlowTriggerSlowsTheGame()
    {
        var show = StuntScene();
        Stunt("Jump", Player());
        EngineHost.Step();
        // A single Jump stunt shows one popup worth 100.
        Assert.Equal("Jump+100", show.list.Single().info.text);

        var slow = Add<StuntTrigger>("Slow");
        slow.slowMode = true;
        // The slow trigger is entered by a ball, not the player, and the game is still slowed to
        // half speed.
        slow.SendMessage("OnTriggerEnter", Add<BoxCollider>("ball"));
        Assert.Equal(0.5f, Time.timeScale);
        // The scale is still 0.5 after 1.9 s of running and back to 1 after 2.1 s.
        EngineHost.Run(1.9f);
        Assert.Equal(0.5f, Time.timeScale);
        EngineHost.Run(0.2f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheSceneLookFollowsItsDataAndTargets()
    {
        // The level's weather value 2 picks the second weatherList entry, as the red sky, 0.3
        // light and rain checks below show.
        Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).weather = 2;
        RenderSettings.skybox = new Material();
        var weather = Add<SceneChanger>("Weather");
        weather.water = new Material();
        weather.rain = new GameObject("Rain");
        weather.light = Add<Light>("Sun");
        weather.weatherList = new[] { new WeatherData(), new WeatherData { skyColor = Color.red, lightValue = 0.3f, rain = true } };
        var car = Player().transform;
        car.position = new Vector3(100, 0, 0);
        var follow = weather.rain.AddComponent<weatherFollow>();
        follow.target = car;
        // The rain stays 10 units above the car, so it sits at (100, 10, 0).
        follow.offset = new Vector3(0, 10, 0);
        var cam = Add<Camera>("Main Camera");
        cam.tag = "MainCamera";
        cam.gameObject.AddComponent<CameraRotation>();
        var arrow = Add<MissionArrow>("Arrow");
        arrow.target = car;
        arrow.lookTarget = new GameObject("Goal").transform;
        var land = Add<LandArrow>("LandArrow");
        land.transform.position = new Vector3(0, 0, 10);
        var fix = Add<FixToTarget>("Fix");
        fix.target = car;
        var meat = Add<RotateMeat>("Meat");
        var gone = Add<DelayDistroy>("Gone");
        gone.dalaySecond = 0.5f;
        EngineHost.Run(0.2f);
        Assert.True(weather.rain.activeSelf);
        Assert.Equal(Color.red, RenderSettings.skybox.GetColor("_Tint"));
        Assert.Equal(0.3f, weather.light.intensity);
        Near(new Vector3(100, 10, 0), weather.rain.transform.position);
        // The meat turns 12 degrees in 0.2 s, that is 60 degrees a second.
        Assert.Equal(12f, meat.transform.eulerAngles.y, 3);
        var rain = weather.rain.GetComponent<AudioSource>();
        Assert.True(rain.isPlaying && rain.loop && rain.volume == 1);
        // Rain volume drops to 0 when the game's time scale is 0, and also when the mixer volume
        // is 0 at normal scale.
        TimeManager.scale = 0;
        EngineHost.Step();
        Assert.Equal(0, rain.volume);
        TimeManager.scale = 1;
        PersistentAudioSettings.MixerVolume = 0;
        EngineHost.Step();
        Assert.Equal(0, rain.volume);
        EngineHost.RaiseEvent(EventType.ScrollWheel, new Vector2(0, 10));
        // A scroll of 10 scales the camera by 0.99 to the power -10, about 1.106.
        Assert.Equal(Mathf.Pow(0.99f, -10), cam.transform.localScale.x, 4);
        Near(car.position, arrow.transform.position);
        Assert.Equal(Vector3.one, arrow.transform.localScale);
        // The land arrow's right axis points along -z.
        Near(Vector3.back, land.transform.right);
        Near(car.position, fix.transform.position);
        EngineHost.Run(0.4f);
        // DelayDistroy with 0.5 s is gone after 0.6 s of running.
        Assert.False(gone);
        // A hidden arrow shrinks to zero scale.
        arrow.lookTarget.position = car.position;
        arrow.show = false;
        EngineHost.Step();
        Assert.Equal(Vector3.zero, arrow.transform.localScale);

        EngineHost.Register("Tip2", new GameObject("Tip2"));
        var tip = Add<LevelTip2>("LevelTip");
        // Touching the car removes the tip trigger and spawns the Tip2 prefab as a clone.
        tip.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        EngineHost.Step();
        Assert.False(tip);
        Assert.NotNull(GameObject.Find("Tip2(Clone)"));
    }

    [Fact]
    public void TheEditorHelpersPlaceCopiesKeepToTheSplineAndFillBars()
    {
        var holder = new GameObject("Points").transform;
        holder.position = new Vector3(0, 5, 0);
        var reward = Add<GuideNodeReward>("Reward", holder);
        // The copy keeps the reward's local offset (1, 0, 2) and its 90-degree turn about y, which
        // points forward along +x.
        reward.transform.localPosition = new Vector3(1, 0, 2);
        reward.transform.localRotation = Quaternion.Euler(0, 90, 0);
        var change = Add<ChangePrefab>("Change");
        change.prefab = new GameObject("Ring");
        change.changePrefab();
        var copy = change.transform.GetChild(0);
        Near(new Vector3(1, 0, 2), copy.localPosition);
        Near(Vector3.right, copy.forward);

        var spline = Add<CurvySpline>("Road");
        spline.transform.position = new Vector3(0, 0, 100);
        foreach (var x in new[] { 0, 10 })
        {
            // Two control points at x 0 and x 10 on z 100 make a straight line along +x.
            spline.ControlPoints.Add(new GameObject("cp").transform);
            spline.ControlPoints.Last().position = new Vector3(x, 0, 100);
        }
        var big = spline.gameObject.AddComponent<bigTest>();
        big.road = spline;
        big.ff = new GameObject("Bus").transform;
        // Value 0.5 is the middle of the spline: the bus goes to (5, 0, 100) and faces along it.
        big.value = 0.5f;
        EngineHost.Step();
        Near(new Vector3(5, 0, 100), big.ff.position);
        Near(Vector3.right, big.ff.forward);

        var bar = Add<ProcessBar>("Bar");
        bar.slotImage = Add<Image>("Slot");
        bar.positionIndicator = new GameObject("Needle").transform;
        bar.endPosition = new Vector3(100, 0, 0);
        bar.tweenMoveSpeed = 1;
        // A fill of 0.12345 is stored as 0.123, three decimals.
        bar.Fill(0.12345f);
        Assert.Equal(0.123f, bar.slotImage.fillAmount, 4);
        bar.Fill(0.5f);
        EngineHost.Run(0.2f);
        // Fill eases by the last frame's time at once, then once per frame.
        Assert.Equal(0.343f, bar.slotImage.fillAmount, 3);
        // The needle sits at fill times endPosition: 0.343 × 100 = 34.3 on x.
        Near(new Vector3(34.3f, 0, 0), bar.positionIndicator.localPosition);

        var shown = Add<PropertyDisplayer>("Speed");
        shown.fullValue = 200;
        shown.current = bar;
        shown.target = Add<ProcessBar>("Target");
        shown.target.withoutTween = true;
        shown.target.slotImage = Add<Image>("TargetSlot");
        // With fullValue 200, the target bar gets 100 / 200 = 0.5 at once because it skips the
        // tween, and the current bar eases to 50 / 200 = 0.25.
        PropertyDisplayer.Fill(new[] { shown }, 50, 100, 150);
        Assert.Equal(0.5f, shown.target.slotImage.fillAmount, 4);
        EngineHost.Run(0.5f);
        Assert.Equal(0.25f, bar.slotImage.fillAmount, 4);
    }

    [Fact]
    public void ASecondDownPressWithoutAReleaseDoesNotRestartTheJoystick()
    {
        Add<CarParkGameRule>("GameRule");
        var down = Add<Down>("Down");
        down.SimpleJoystick = Add<SimpleJoystick>("Joystick");
        down.OnPointerDown(null);
        // The joystick is released from its own side, and Down is pressed again without Down's own
        // release in between; that press gives 0, not -1.
        down.SimpleJoystick.OnPointerUp(null);
        down.OnPointerDown(null);
        Assert.Equal(0, Vertical);
        down.OnPointerUp(null);
        // Once Down has been released, the next press works again and gives -1.
        down.OnPointerDown(null);
        Assert.Equal(-1, Vertical);
    }

    [Fact]
    public void ARepeatedStuntAddsToItsPopupAndANewOneStacksAbove()
    {
        var show = StuntScene();
        var player = Player();
        Stunt("Jump", player);
        Stunt("Jump", player);
        Stunt("Flip", player);
        // Repeating Jump adds to its popup (100 + 100 = 200), and the new Flip popup comes first
        // in the list.
        Assert.Equal(new[] { "Flip+100", "Jump+200" }, show.list.Select(d => d.info.text));
    }

    [Fact]
    public void TheDragWrapsXAndClampsY()
    {
        var orbit = Add<CameraRotation>("Orbit");
        orbit.X = 2;
        // A drag of -20 takes X from 2 below 0, where it wraps to 358, and a vertical drag of 400
        // clamps Y at its upper limit of 60.
        EngineHost.RaiseEvent(EventType.MouseDrag, new Vector2(-20, 400));
        Assert.Equal(358f, orbit.X, 3);
        Assert.Equal(60f, orbit.Y);
        // The large drag leaves X at 358 after wrapping, and Y clamps at its lower limit of -10.
        EngineHost.RaiseEvent(EventType.MouseDrag, new Vector2(1800, -1000));
        Assert.Equal(358f, orbit.X, 3);
        Assert.Equal(-10f, orbit.Y);
    }

    [Fact]
    public void APopupIsRemovedOnceFaded()
    {
        var show = StuntScene();
        Stunt("Jump", Player());
        var popup = show.list[0].info;
        EngineHost.Run(1.5f);
        // At 1.5 s the popup is about half faded; by 2.1 s it is removed from the list and
        // destroyed.
        Assert.InRange(popup.color.a, 0.4f, 0.6f);
        EngineHost.Run(0.6f);
        Assert.Empty(show.list);
        Assert.False(popup);
    }
}
