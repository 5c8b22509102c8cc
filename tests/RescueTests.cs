/*
 * Runs rescue-mission scenes in the engine host and checks them over simulated time. Every test
 * calls Level, most then call Heli, hang mission nodes under the mission object, and call Step
 * once before any trigger or input so the components set themselves up. Run advances by the given
 * seconds, and the asserts read animator states, active flags, camera names and the rule's current
 * node target at set moments. Heli writes into rule and drive, so it needs Level to have run
 * first. Parking is faked by sending OnTriggerEnter with the vehicle's collider cube.
 */
using CnControls;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.EngineHost;

public class RescueTests : WorldTest
{
    /// <summary>
    /// Filled by Level and Heli and read by every test after setup.
    /// </summary>
    CarParkGameRule rule;
    DriveCarChange drive;
    IngameMission mission;
    Helicopter heli;
    HelicopterCtrl ctrl;
    /// <summary>
    /// The collider that stands for the player's vehicle in park triggers: Heli makes it on the
    /// helicopter, and the ambulance test makes it on the car.
    /// </summary>
    Collider cube;

    /// <summary>
    /// Makes a bare named transform, optionally parented, and places it at the given world
    /// position.
    /// </summary>
    static Transform Point(string name, Vector3 at = default, Transform parent = null)
    {
        var t = new GameObject(name).transform;
        t.SetParent(parent);
        t.position = at;
        return t;
    }

    /// <summary>
    /// Registers the object under its path so that code asking for that path gets this instance, as
    /// the bus loader's dancePeoplePaths does in People.
    /// </summary>
    static GameObject Prefab(string path, params System.Type[] parts)
    {
        var go = new GameObject(path, parts);
        Register(path, go);
        return go;
    }

    // The level scene: cameras, the rule, the driving change with one patient, an empty mission.
    void Level()
    {
        foreach (var name in new[] { "Camera_Back", "Camera_Top", "Camera_Follow", "Camera_Water", "Camera_Ladder", "CameraCart" })
            Add<Camera>(name);
        rule = Add<CarParkGameRule>("GameRule");
        rule.followCamera = GameObject.Find("Camera_Follow").AddComponent<FollowCamera>();
        rule.failText = Add<Text>("Fail");
        rule.winPanel = new GameObject("Win");
        // Starts hidden so the park-bar test can see it turn on at the win.
        rule.winPanel.SetActive(false);
        drive = Add<DriveCarChange>("DriveCarChange");
        // The single patient prefab carries an Animator, because the ambulance test reads the
        // state of drive.NowPeople's Animator.
        drive.patients = new[] { Prefab("Patient", typeof(Animator)) };
        rule.ingameMission = mission = Add<IngameMission>("Mission");
    }

    // The player's helicopter as its prefab holds it, already spawned.
    void Heli()
    {
        var go = new GameObject("Helicopter", typeof(Rigidbody), typeof(BusRoadInfo));
        // Parented to the helicopter, so the parked object is the helicopter itself.
        cube = Add<BoxCollider>("ParkCube", go.transform);
        go.GetComponent<BusRoadInfo>().list.Add(Point("door", default, go.transform));
        heli = go.AddComponent<Helicopter>();
        heli.body = new GameObject("body");
        heli.body.transform.SetParent(go.transform);
        ctrl = go.AddComponent<HelicopterCtrl>();
        ctrl.water = Add<ParticleSystem>("water", go.transform);
        ctrl.wingShadow = new GameObject("shadow");
        ctrl.waterTrigger = Prefab("WaterTrigger", typeof(BoxCollider));
        // The fire test counts objects with this tag and feeds each of them to the fire point.
        ctrl.waterTrigger.tag = SRTags.Water;
        ctrl.ladder = Add<LadderContro>("ladder", go.transform);
        // The ladder and hook start inactive; tests check that task scenes drive their animators.
        ctrl.ladder.gameObject.SetActive(false);
        ctrl.hook = Add<HookAnimation>("hook", go.transform);
        ctrl.hook.gameObject.SetActive(false);
        var help = go.AddComponent<HelicopterComponent>();
        help.Ladderanim = Add<Animator>("cartLadder", go.transform);
        help.doctor = new GameObject("doctor");
        help.doctor.SetActive(false);
        help.patients = new[] { new GameObject("patientInCart") };
        help.patients[0].SetActive(false);
        // These links are why Heli needs Level first: rule and drive must already exist.
        rule.userCar = go;
        drive.userHelicopter = heli;
    }

    /// <summary>
    /// The stop point defaults to the origin; the ladder test passes (0,3,0) and expects the
    /// helicopter to sit exactly there.
    /// </summary>
    static ParkArea Area(Vector3 stop = default)
    {
        var area = Add<ParkArea>("ParkArea");
        area.center = Add<ParkCenter>("center", area.transform);
        area.bestStopPosition = Point("stop", stop);
        return area;
    }

    /// <summary>
    /// Parking always goes through the area's center trigger, with the vehicle's cube as the
    /// collider.
    /// </summary>
    void Park(ParkArea area) => area.center.SendMessage("OnTriggerEnter", cube);

    // The bus container with its people loader and one get-in spot.
    static PeoplePositions People(Vector3 spot)
    {
        // The dancer is registered under the same path the loader lists, so people spawned at the
        // get-in spots come from it.
        Prefab("People/Dancer", typeof(DancePeople), typeof(LookAtCamera));
        var bus = Add<BusContainer>("Bus");
        bus.peoplePrefabLoader = new GameObject("Loader");
        bus.peoplePrefabLoader.AddComponent<PeoplePrefabLoader>().dancePeoplePaths = new[] { "People/Dancer" };
        var positions = Add<PeoplePositions>("Positions");
        positions.emptyGetInPosition.Add(Point("spot", spot));
        return positions;
    }

    [Fact]
    public void AmbulanceParksTakesThePatientAndGivesControlBack()
    {
        Level();
        var car = new GameObject("Ambulance", typeof(Rigidbody));
        drive.userCar = car.AddComponent<RCCCarControllerV2>();
        drive.carUI = new GameObject("CarUI");
        rule.userCar = car;
        cube = Add<BoxCollider>("ParkCube", car.transform);
        var comp = car.AddComponent<CarComponent>();
        comp.ambulanceAudio = new AudioClip();
        comp.DoctorAndDanjia = new GameObject("DoctorAndDanjia", typeof(Animator));
        comp.DoctorAndDanjia.SetActive(false);
        comp.doctoranim = comp.DoctorAndDanjia.GetComponent<Animator>();
        comp.patientpos = Point("cart", default, car.transform);
        var light = Add<AmbulanceLight>("light", car.transform);
        light.carcomponent = comp;
        light.speed = 4;
        var flare = light.GetComponent<LensFlare>();
        flare.brightness = 2;
        var node = Add<ParkHelpNode1>("Help", mission.transform);
        node.parckAre = Add<ParkCarArea>("Area");
        node.helpPeople = new GameObject("Helper", typeof(Animator));
        node.helpanim = node.helpPeople.GetComponent<Animator>();
        node.helpanim2 = Add<Animator>("ScenePatient");
        node.patientpos = Point("bench");
        var next = Add<MissionNode>("Next", mission.transform);
        // One Step lets the help node start its scene before any parking: the helper does CPR and
        // the patient lies on the bench.
        Step();
        Assert.Equal("CPRChest", node.helpanim.CurrentState);
        Assert.Equal("BenchLieDown", drive.NowPeople.GetComponent<Animator>().CurrentState);

        // The first PlayAudio call starts the siren and the light; the second stops both, and the
        // flare brightness drops back to exactly 0.
        comp.PlayAudio();
        Run(0.2f);
        Assert.True(car.GetComponent<AudioSource>().isPlaying);
        Assert.True(flare.brightness > 0);
        comp.PlayAudio();
        Step();
        Assert.False(car.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0f, flare.brightness);

        node.parckAre.SendMessage("OnTriggerEnter", cube);
        // Control is taken away and the patient is counted about 1.1 s after parking.
        Run(1.1f);
        Assert.False(drive.userCar.canControl);
        Assert.Equal(1, rule.paitentsNum);
        // One second later the doctor appears and the patient is parented to the cart point, with
        // the car UI hidden.
        Run(1f);
        Assert.True(comp.DoctorAndDanjia.activeSelf);
        Assert.Same(comp.patientpos, drive.NowPeople.transform.parent);
        Assert.False(drive.carUI.activeSelf);
        // After another 3.6 s the scene ends: the doctor hides, control and UI come back, the back
        // camera is chosen and the next node becomes the target.
        Run(3.6f);
        Assert.False(comp.DoctorAndDanjia.activeSelf);
        Assert.True(drive.userCar.canControl && drive.carUI.activeSelf);
        Assert.Equal("Camera_Back", rule.nowCamera);
        Assert.Same(next, rule.nowNodeTarget);
    }

    [Fact]
    public void HelicopterParksLocksAndPlaysTheLadderScene()
    {
        Level();
        Heli();
        var node = Add<PlaneHelpNode2>("PlaneHelp", mission.transform);
        node.parckAre = Area();
        node.helpPeople = new GameObject("Helper", typeof(Animator));
        node.helpanim = node.helpPeople.GetComponent<Animator>();
        node.patientpos = Point("bench");
        var next = Add<MissionNode>("Next", mission.transform);
        var comp = heli.GetComponent<HelicopterComponent>();
        Step();
        Assert.Equal("Gesture_Hand_up_look_around", node.helpanim.CurrentState);
        Park(node.parckAre);
        // The helicopter is locked within 0.04 s of parking, and the patient count goes up then.
        Run(0.04f);
        Assert.False(heli.isCanUse);
        Assert.Equal(1, rule.paitentsNum);
        // By 0.64 s the cart ladder runs up, the doctor and the cart patient show, and the cart
        // camera is active.
        Run(0.6f);
        Assert.Equal("LadderAnimation_Up", comp.Ladderanim.CurrentState);
        Assert.True(comp.doctor.activeSelf && comp.patients[0].activeSelf);
        Assert.Equal("CameraCart", rule.nowCamera);
        // After 3.6 s more everything the scene showed is hidden again and control passes to the
        // next node.
        Run(3.6f);
        Assert.True(heli.isCanUse);
        Assert.False(comp.doctor.activeSelf || comp.patients[0].activeSelf || comp.Ladderanim.gameObject.activeSelf);
        Assert.Same(next, rule.nowNodeTarget);
    }

    [Fact]
    public void HelicopterTasksLandLadderHookFireAndGoods()
    {
        Level();
        Heli();
        var spot = People(new Vector3(2, 0, 0));
        var land = Add<Task_Land>("Land", mission.transform);
        land.parkArea = Area();
        land.parkArea.needLanded = true;
        var ladder = Add<Task_LadderNode>("Ladder", mission.transform);
        ladder.parkArea = Area();
        ladder.needLand = true;
        ladder.peoplePositions = spot;
        ladder.view = new GameObject[0];
        var load = Add<Task_MoveObjs>("Load", mission.transform);
        load.parkArea = Area();
        load.view = new GameObject[0];
        load.objTransform = Point("boxPlace", new Vector3(0, 0, 9));
        load.hangObj = new[] { Prefab("Box", typeof(HangObj)) };
        var drop = Add<Task_MoveObjs>("Drop", mission.transform);
        drop.parkArea = Area();
        drop.view = new GameObject[0];
        drop.isLoading = false;
        var fire = Add<Task_PutOutFire>("Fire", mission.transform);
        fire.parkArea = Area();
        fire.view = new GameObject[0];
        fire.firePoint = Add<FirePoint>("FirePoint");
        var goods = Add<Task_ThrowGoods>("Goods", mission.transform);
        goods.parkArea = Area();
        goods.view = new GameObject[0];
        goods.peoplePositions = spot;
        goods.goodPrefab = new[] { Prefab("Good") };
        goods.goodPrefab[0].tag = SRTags.RoadItem;
        goods.goodNumber = 2;
        Step();

        // Vertical is held at 1 for 0.2 s, the land area is parked in, then Vertical is released
        // and one Step runs; the land task is active after that Step and hands over to the ladder
        // within 0.3 s.
        CnInputManager.SetAxis("Vertical", 1);
        Run(0.2f);
        Park(land.parkArea);
        CnInputManager.SetAxis("Vertical", 0);
        Step();
        Assert.True(land.isActive);
        Run(0.3f);
        Assert.Same(ladder, rule.nowNodeTarget);

        Park(ladder.parkArea);
        Run(0.5f);
        // During the ladder task the helicopter is locked and its own ladder object stays
        // inactive.
        Assert.False(heli.isCanUse || ctrl.ladder.gameObject.activeSelf);
        Assert.True(ladder.isActive);
        Run(0.7f);
        Assert.False(ladder.getInList[0].gameObject.activeSelf);
        Assert.Same(load, rule.nowNodeTarget);

        Park(load.parkArea);
        Run(1.2f);
        Assert.Equal("HookDown", ctrl.hook.GetComponent<Animator>().CurrentState);
        Run(3.5f);
        // After 4.7 s in the load area the box hangs from the hook transform.
        var box = ctrl.hook.HookedObj;
        Assert.Same(ctrl.hook.transform, box.transform.parent);
        Assert.Same(drop, rule.nowNodeTarget);

        Park(drop.parkArea);
        Run(1.6f);
        // Parking in the drop area unparents the box and raises the hook within 1.6 s.
        Assert.Null(box.transform.parent);
        Assert.Equal("HookUp", ctrl.hook.GetComponent<Animator>().CurrentState);
        Assert.Same(fire, rule.nowNodeTarget);

        Park(fire.parkArea);
        Run(3f);
        Assert.True(ctrl.water.enableEmission);
        // Every Water-tagged object, whatever made it, is fed to the fire point's trigger; four
        // are expected after 3 s of spraying.
        var waters = GameObject.FindGameObjectsWithTag(SRTags.Water);
        Assert.Equal(4, waters.Length);
        foreach (var water in waters)
            fire.firePoint.SendMessage("OnTriggerEnter", water.GetComponent<Collider>());
        Step();
        Assert.False(ctrl.water.enableEmission);
        Assert.Same(goods, rule.nowNodeTarget);

        Park(goods.parkArea);
        Run(2.2f);
        // goodNumber is 2, so exactly two RoadItem-tagged goods are expected 2.2 s after parking.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag(SRTags.RoadItem).Length);
        Assert.True(heli.isCanUse && goods.isActive);
        Run(1f);
        Assert.False(goods.isActive);
        // Once the goods task ends, no main targets are left in the mission.
        Assert.Empty(mission.mainTarget);
    }

    [Fact]
    public void ParkBarFollowsThePowerAndWinsParkedAtZero()
    {
        Level();
        Heli();
        var bar = new GameObject("ParkInfo", typeof(ParkInfo));
        bar.GetComponent<ParkInfo>().bar = Add<Image>("bar", bar.transform);
        Register("ParkInfo", bar);
        var pad = Add<HelicopterParkArea>("Pad");
        pad.parview = new GameObject("PadView");
        Step();
        CnInputManager.SetAxis("Vertical", 1);
        Run(1f);
        // With the throttle held for 1 s the helicopter is flying and the top camera is in use.
        Assert.Equal(Helicopter.HelicoperState.Fly, heli.state);
        Assert.Equal("Camera_Top", rule.nowCamera);

        pad.SendMessage("OnTriggerEnter", cube);
        CnInputManager.SetAxis("Vertical", 0);
        Run(0.4f);
        var info = Object.FindObjectOfType<ParkInfo>();
        // About 0.7 of the bar is filled 0.4 s after the pad trigger, and neither the pad view nor
        // the game-over state is set yet.
        Assert.InRange(info.bar.fillAmount, 0.68f, 0.72f);
        Assert.False(pad.parview.activeSelf || rule.isOver);
        Run(1f);
        Assert.True(pad.parkOver && rule.winPanel.activeSelf);
        // The == operator is used instead of Assert.Null, so a ParkInfo destroyed after the win
        // counts as null through Unity's Object equality.
        Assert.True(info == null);
    }

    [Fact]
    public void TankDrainsOnlyWhileSprayingAndStopsAtEmpty()
    {
        Level();
        Heli();
        // With a 1 s tank, GetNowWaterValue is the remaining share: 1 - 0.4 = 0.6 after 0.4 s of
        // spraying.
        ctrl.maxTime = 1;
        Step();
        CnInputManager.SetButton("Jump", true);
        Run(0.4f);
        Assert.True(ctrl.water.enableEmission);
        Assert.InRange(ctrl.GetNowWaterValue(), 0.59f, 0.61f);
        CnInputManager.SetButton("Jump", false);
        // Letting go of Jump stops the spray and the steam sound, and the tank stays at 0.6.
        Run(0.4f);
        Assert.False(ctrl.water.enableEmission || MasterAudio.IsSoundGroupPlaying("Steam_Loop"));
        Assert.InRange(ctrl.GetNowWaterValue(), 0.59f, 0.61f);
        CnInputManager.SetButton("Jump", true);
        Run(1f);
        // One more second of spraying would need 0.6 s, so nowTime ends at or just below zero (by
        // at most about a frame), the spray is off and the out-of-power failure is shown.
        Assert.InRange(ctrl.nowTime, -0.03f, 0f);
        Assert.False(ctrl.water.enableEmission);
        Assert.Equal("Out Of Power!", rule.failText.text);
    }

    [Fact]
    public void BumpPlaysTheHitSoundAndAWreckFailsAfterItsDelay()
    {
        Level();
        Heli();
        Step();
        // A downward hit of size 4 plays only the body-hit sound and keeps the helicopter usable.
        heli.SendMessage("OnCollisionEnter", new Collision(new Vector3(0, -4, 0)));
        Run(2f);
        Assert.Contains("BodyHit", MasterAudio.PlayedSounds);
        Assert.DoesNotContain("Explo", MasterAudio.PlayedSounds);
        Assert.True(heli.isCanUse);
        Assert.False(rule.isOver);
        // A sideways hit of size 15 explodes at once and locks the helicopter, but the failure
        // text only shows between 0.9 s and 1.1 s later.
        heli.SendMessage("OnCollisionEnter", new Collision(new Vector3(15, 0, 0)));
        Assert.Contains("Explo", MasterAudio.PlayedSounds);
        Assert.False(heli.isCanUse);
        Run(0.9f);
        Assert.False(rule.isOver);
        Run(0.2f);
        Assert.Equal("GameOver!", rule.failText.text);
    }

    [Fact]
    public void LadderTaskWaitsForItsLastPerson()
    {
        Level();
        Heli();
        var node = Add<Task_LadderNode>("Ladder", mission.transform);
        node.parkArea = Area(new Vector3(0, 3, 0));
        node.peoplePositions = People(new Vector3(4, 3, 0));
        node.view = new GameObject[0];
        // Three people must board; the stop is at height 3 and the get-in spot at (4,3,0).
        node.waitPeopleCount = 3;
        Step();
        Park(node.parkArea);
        Run(0.2f);
        Assert.Equal("LadderAnimation_Down", ctrl.ladder.GetComponent<Animator>().CurrentState);
        Assert.Equal(new Vector3(0, 3, 0), heli.transform.position);
        Run(3.8f);
        // After about 4 s the first two people have gone in and the third is still outside, so the
        // task stays active.
        Assert.False(node.getInList[0].gameObject.activeSelf || node.getInList[1].gameObject.activeSelf);
        Assert.True(node.getInList[2].gameObject.activeSelf && node.isActive);
        Run(1.3f);
        Assert.False(node.isActive);
        Assert.True(heli.isCanUse);
        Assert.Equal("LadderAnimation_Up", ctrl.ladder.GetComponent<Animator>().CurrentState);
        // All three waiting people end up in the bus singleton.
        Assert.Equal(3, BusContainer.GetSington().inbusPersons.Count);
    }
}
