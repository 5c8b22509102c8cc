/*
 * Checks the mission chain of a level: nodes added under the IngameMission run in turn, driven by
 * engine time, simulated clicks and trigger messages sent by hand. Level loads the ingame scene
 * and registers a blank car and helicopter under their Car/ paths. It adds the five named cameras
 * and wires the game rule to the follow camera, traffic, win panel, fail text, progress text and
 * mission. The fields rule, mission and calc keep those parts for the asserts. Node, Spawn and Tip
 * parent to mission, so they must run after Level.
 */
using System.Collections.Generic;
using System.Linq;
using CnControls;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InGameTests : WorldTest
{
    CarParkGameRule rule;
    IngameMission mission;
    NodeCalculate calc;

    // The level scene: its cameras, the rule, the driving change, the progress text and an empty
    // mission; the saved car and helicopter are registered as blank prefabs.
    void Level()
    {
        Application.LoadLevel("ingame");
        // Tagged Player, with a rigidbody, controller and collider; its ParkCube child is the
        // collider later sent to triggers.
        var car = new GameObject("car1") { tag = "Player" };
        car.AddComponent<Rigidbody>();
        car.AddComponent<RCCCarControllerV2>();
        car.AddComponent<BoxCollider>();
        Add<BoxCollider>("ParkCube", car.transform);
        EngineHost.Register("Car/car1", car);
        var plane = new GameObject("plane1");
        plane.AddComponent<Rigidbody>();
        var heli = plane.AddComponent<Helicopter>();
        heli.body = new GameObject("body");
        heli.body.transform.SetParent(plane.transform);
        var ctrl = plane.AddComponent<HelicopterCtrl>();
        ctrl.water = Add<ParticleSystem>("water", plane.transform);
        ctrl.wingShadow = new GameObject("shadow");
        ctrl.waterTrigger = new GameObject("waterTrigger");
        // The failure test holds Jump for 0.6 s, past this 0.5, and expects "Out Of Power!".
        ctrl.maxTime = 0.5f;
        EngineHost.Register("Car/plane1", plane);
        foreach (var name in new[] { "Camera_Back", "Camera_Top", "Camera_Follow", "Camera_Land", "Camera_Water" })
            Add<Camera>(name);
        rule = Add<CarParkGameRule>("GameRule");
        rule.followCamera = GameObject.Find("Camera_Follow").AddComponent<FollowCamera>();
        rule.trafficSystem = Add<TrafficSystem>("Traffic");
        rule.trafficSystem.points = new Transform[0];
        rule.winPanel = new GameObject("Win");
        // Starts hidden, so a win is seen when it is switched on.
        rule.winPanel.SetActive(false);
        rule.failText = Add<Text>("Fail");
        Add<DriveCarChange>("DriveCarChange");
        calc = Add<NodeCalculate>("Calc");
        calc.showtext = Add<Text>("CalcText");
        rule.ingameMission = mission = Add<IngameMission>("Mission");
    }

    /// <summary>
    /// The tests add nodes in the order they expect them to run.
    /// </summary>
    T Node<T>(string name) where T : MissionNode => Add<T>(name, mission.transform);

    SetCarPositionNode Spawn(bool isCar)
    {
        var node = Node<SetCarPositionNode>("Spawn");
        node.view = new GameObject("view");
        node.parkTable = new GameObject("parkTable");
        node.isCar = isCar;
        node.isLand = true;
        // A helicopter spawn also gets AutoRevisePos, which the landing test needs to move it onto
        // a nearby park spot.
        if (!isCar) node.gameObject.AddComponent<AutoRevisePos>();
        return node;
    }

    TipNode Tip()
    {
        var tip = Node<TipNode>("Tip");
        tip.tip = new GameObject("TipView");
        return tip;
    }

    void Click()
    {
        // The press is followed by one step so the click is handled within that frame.
        EngineHost.PressMouse();
        EngineHost.Step();
    }

    /// <summary>
    /// Looks up ParkCube under the object the rule spawned as the user car, so it only works after
    /// a spawn node has run.
    /// </summary>
    Collider Cube => rule.userCar.transform.Find("ParkCube").GetComponent<Collider>();

    [Fact]
    public void TheNodesRunInTurnFromTheSpawnToTheWin()
    {
        Level();
        var spawn = Spawn(true);
        // The spawn node's position becomes the car's position.
        spawn.transform.position = new Vector3(5, 0, 5);
        var triggerTip = Node<TriggerTipNode>("TriggerTip");
        triggerTip.tip = new GameObject("TriggerTipView");
        triggerTip.areaTrigger = Add<ParkTriger>("Area");
        // The trigger tip's area is entered before the chain starts.
        triggerTip.areaTrigger.SendMessage("OnTriggerEnter", triggerTip.areaTrigger.gameObject.AddComponent<BoxCollider>());
        var tip = Tip();
        tip.isNext = true;
        var park = Node<ParkCarNode>("Park");
        park.parckAre = Add<ParkCarArea>("ParkArea");
        var check = Node<MissionNode>("Check");
        check.gameObject.AddComponent<GuideNodeReward>().eatEffect = new GameObject("Effect");
        Node<NoUseNode>("NoUse");
        Node<SuccessNode>("Success");

        // After 0.2 s the car stands at (5, 0, 5), it is the car DriveCarChange drives, and the
        // trigger tip is active. 2 s later its tip shows with time paused at scale 0, and a click
        // hides it.
        EngineHost.Run(0.2f);
        Assert.Equal(new Vector3(5, 0, 5), rule.userCar.transform.position);
        Assert.Same(rule.userCar.GetComponent<RCCCarControllerV2>(), DriveCarChange.single.userCar);
        Assert.True(triggerTip.isActive);
        EngineHost.Run(2f);
        Assert.True(triggerTip.tip.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Click();
        Assert.False(triggerTip.tip.activeSelf);
        // The isNext tip lets the parking node start at once and still shows its tip.
        Assert.True(park.isActive);
        Assert.True(park.parckAre.gameObject.activeSelf);
        // The isNext tip appears 2.1 s later, and a click on it resumes time at scale 1.
        EngineHost.Run(2.1f);
        Assert.True(tip.tip.activeSelf);
        Click();
        Assert.Equal(1, Time.timeScale);

        // 1.1 s after ParkCube enters the parking area, the area hides and the checkpoint node
        // starts. Taking the checkpoint ends the chain with no node target, the win panel shown
        // and progress at "5/5".
        park.parckAre.SendMessage("OnTriggerEnter", Cube);
        EngineHost.Run(1.1f);
        Assert.False(park.parckAre.gameObject.activeSelf);
        Assert.True(check.isActive);
        check.SendMessage("OnTriggerEnter", Cube);
        EngineHost.Run(0.2f);
        Assert.Null(rule.nowNodeTarget);
        Assert.True(rule.winPanel.activeSelf);
        Assert.Equal("5/5", calc.showtext.text);
    }

    [Fact]
    public void TheRunEndsAsFailedAndTheCamerasSwitch()
    {
        Level();
        // A helicopter spawn lands in Land state under Camera_Land. Only one camera stays active,
        // since FindObjectsOfType skips inactive objects.
        Spawn(false);
        EngineHost.Run(0.2f);
        var heli = rule.userCar.GetComponent<Helicopter>();
        Assert.Same(heli, DriveCarChange.single.userHelicopter);
        Assert.Equal(Helicopter.HelicoperState.Land, heli.state);
        Assert.Equal("Camera_Land", rule.nowCamera);
        Assert.Single(Object.FindObjectsOfType<Camera>());

        // Holding Jump switches to Camera_Water; GameObject.Find returns only active objects, so
        // the null shows Camera_Land is off. After 0.6 s, past maxTime 0.5, the run fails with
        // "Out Of Power!" and the land camera returns.
        CnInputManager.SetButton("Jump", true);
        EngineHost.Step();
        Assert.True(GameObject.Find("Camera_Water").activeSelf);
        Assert.Null(GameObject.Find("Camera_Land"));
        EngineHost.Run(0.6f);
        Assert.True(rule.isOver);
        Assert.Equal("Out Of Power!", rule.failText.text);
        Assert.Equal("Camera_Land", rule.nowCamera);

        // ChangeCamera moves to the top view, ChangeCarCamera(true) to the follow view and
        // ResetCamera back to the top view.
        rule.ChangeCamera();
        Assert.Equal("Camera_Top", rule.nowCamera);
        rule.ChangeCarCamera(true);
        Assert.Equal("Camera_Follow", rule.nowCamera);
        rule.ResetCamera();
        Assert.Equal("Camera_Top", rule.nowCamera);

        // isOver is cleared between checks so each failure is seen on its own. A DeadZone entered
        // by a ParkCube collider ends the run, and so does the OutSide trigger entered by a
        // Player-tagged object, with "Out of the area!".
        rule.isOver = false;
        Add<DeadZone>("DeadZone").SendMessage("OnTriggerEnter", Add<BoxCollider>("ParkCube"));
        Assert.True(rule.isOver);
        rule.isOver = false;
        Add<OutSideTriger>("OutSide").SendMessage("OnTriggerEnter", new GameObject("player") { tag = "Player" }.AddComponent<BoxCollider>());
        Assert.Equal("Out of the area!", rule.failText.text);
        // Once the run has failed, ShowWin leaves the win panel hidden.
        rule.ShowWin();
        Assert.False(rule.winPanel.activeSelf);
    }

    [Fact]
    public void ATipHoldsTheChainUntilAClickAfterItsFirstSecond()
    {
        Level();
        var tip = Tip();
        var success = Node<SuccessNode>("Success");
        // The tip shows by 1.1 s. A click 0.5 s after that check is ignored, and 3 s later the tip
        // still holds the chain. Only a later click hides it and starts the success node, which
        // shows the win panel.
        EngineHost.Run(1.1f);
        Assert.True(tip.tip.activeSelf);
        EngineHost.Run(0.5f);
        Click();
        EngineHost.Run(3f);
        Assert.True(tip.tip.activeSelf);
        Assert.False(success.isActive);
        Click();
        Assert.False(tip.tip.activeSelf);
        Assert.True(success.isActive);
        Assert.True(rule.winPanel.activeSelf);
    }

    [Fact]
    public void SetCarPositionNodeSpawnsOnceThoughStartedTwice()
    {
        Level();
        var spawn = Spawn(true);
        EngineHost.Run(0.5f);
        // A second MissionStart on the spawn node still leaves one car, and progress reads "1/1".
        spawn.MissionStart();
        EngineHost.Run(0.5f);
        Assert.Single(Object.FindObjectsOfType<RCCCarControllerV2>());
        Assert.Equal("1/1", calc.showtext.text);
    }

    [Fact]
    public void GetExDataThenSetExDataRestoresANodesValues()
    {
        Level();
        var spawn = Spawn(true);
        spawn.haveParkTable = true;
        // GetExData records the node's settings as name/value pairs in this order. After both
        // flags are cleared, SetExData restores them from the list.
        spawn.GetExData();
        Assert.Equal(new[] { "isLand=True", "haveParkTable=True" }, spawn.exData.Select(d => d.name + "=" + d.value));
        spawn.isLand = spawn.haveParkTable = false;
        spawn.SetExData(spawn.exData);
        Assert.True(spawn.isLand && spawn.haveParkTable);
    }

    static GameDataEditor.GDEUserDataData User => Main.Sington().GetUserData();

    static int Stars(int level) => Main.Sington().GetNowLevelData(level).nowStars;

    [Fact]
    public void AWinRecordsStarsByTheTimeLeftKeepsABetterScoreAndMovesTheLevelOn()
    {
        Level();
        EngineHost.Step();
        // Stars follow remainTime: 250 s left gives 3 stars on level 3 and moves nowlevel to 4. A
        // later win with 50 s keeps the 3 stars and again moves 3 to 4. 150 s gives 2 stars on
        // level 64 and leaves nowlevel at 64. In FreeMode1 a win records no stars and leaves
        // nowlevel at 5.
        User.nowlevel = 3;
        rule.remainTime = 250;
        rule.ShowWin();
        Assert.Equal((3, 4), (Stars(3), User.nowlevel));
        (rule.isOver, User.nowlevel, rule.remainTime) = (false, 3, 50);
        rule.ShowWin();
        Assert.Equal((3, 4), (Stars(3), User.nowlevel));
        (rule.isOver, User.nowlevel, rule.remainTime) = (false, 64, 150);
        rule.ShowWin();
        Assert.Equal((2, 64), (Stars(64), User.nowlevel));
        (rule.isOver, User.nowlevel) = (false, 5);
        ModeInfo.GetSington().nowModeType = ModeTypes.FreeMode1;
        rule.ShowWin();
        Assert.Equal((0, 5), (Stars(5), User.nowlevel));
    }

    [Fact]
    public void ACheckpointCrossedBeforeItsTurnIsStillTakenAtItsTurn()
    {
        Level();
        Spawn(true);
        MissionNode Check(string name)
        {
            var check = Node<MissionNode>(name);
            check.gameObject.AddComponent<GuideNodeReward>().eatEffect = new GameObject("Effect");
            return check;
        }
        var first = Check("Check1");
        var second = Check("Check2");
        Node<SuccessNode>("Success");
        EngineHost.Run(0.2f);
        // Check2 is entered before its turn, then Check1, then Check2 again, and the chain still
        // ends in a win.
        foreach (var check in new[] { second, first, second })
        {
            check.SendMessage("OnTriggerEnter", Cube);
            EngineHost.Run(0.2f);
        }
        Assert.True(rule.winPanel.activeSelf);
    }

    [Fact]
    public void TheTimersEndFailsTheRun()
    {
        Level();
        User.nowlevel = 3;
        // One second on the clock. After 0.5 s, counting stops for 2 s with decreaseTime false;
        // 0.6 s more brings the counted time to 1.1 s, past the limit. The run fails with "Time
        // Out!", no stars and nowlevel still 3.
        rule.remainTime = 1;
        EngineHost.Run(0.5f);
        rule.decreaseTime = false;
        EngineHost.Run(2f);
        Assert.False(rule.isOver);
        rule.decreaseTime = true;
        EngineHost.Run(0.6f);
        Assert.True(rule.isOver);
        Assert.Equal("Time Out!", rule.failText.text);
        Assert.Equal((0, 3), (Stars(3), User.nowlevel));
    }

    Vector3 HelicopterBeside(Vector3 parkSpot)
    {
        // EngineHost.Reset runs first so one test can build the level twice.
        EngineHost.Reset();
        Level();
        // The spot carries the parkrevise tag, and the helicopter spawns at the origin.
        new GameObject("spot") { tag = SRTags.parkrevise }.transform.position = parkSpot;
        Spawn(false);
        EngineHost.Run(0.2f);
        return rule.userCar.transform.position;
    }

    [Fact]
    public void AHelicopterLandsOnANearParkSpotAndStaysWhenFar()
    {
        // A spot 30 units away pulls the helicopter onto it; one 60 units away leaves it at the
        // origin.
        Assert.Equal(new Vector3(30, 0, 0), HelicopterBeside(new Vector3(30, 0, 0)));
        Assert.Equal(Vector3.zero, HelicopterBeside(new Vector3(60, 0, 0)));
    }
}
