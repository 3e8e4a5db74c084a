// The game's three scenes, built in code as the scene files would hold them: the objects the
// scripts look up, with the components and field values they read. Art is a named blank
// placeholder (sprites, materials, colours).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Each scene is built by one method here. Register hands these builders to the engine under scene
/// names, and Host.Start loads "Splash" by its name after registering.
/// </summary>
static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Splash", Splash);
        Engine.RegisterScene("RealMainMenu", Menu);
        Engine.RegisterScene("Lvl1.0", Level);
    }

    /// <summary>
    /// The tag and the parent are set before SetActive, so an object made inactive starts hidden.
    /// With the default arguments the object is active and "Untagged".
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The position is local to the parent. The object is returned so that a call can wrap Obj, as
    /// in At(Obj("PlaneStopper", ...), 0, 0, 60).
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component, new()
    {
        return go.AddComponent<T>();
    }

    /// <summary>A text's two variants: index 0 the default language, index 1 Chinese.</summary>
    static GameObject[] Pair(GameObject parent, string name)
    {
        // Pair(settings, "MusicText") makes "MusicText" and "MusicTextChinese", both active and
        // both under settings.
        return new[] { Obj(name, parent), Obj(name + "Chinese", parent) };
    }

    /// <summary>
    /// Numbering starts at 1: Several("AwardLock", 4, ...) makes AwardLock1 to AwardLock4, all with
    /// the same parent and active state.
    /// </summary>
    static GameObject[] Several(string name, int count, GameObject parent = null, bool active = true)
    {
        var all = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            all[i] = Obj(name + (i + 1), parent, active);
        }
        return all;
    }

    static T Art<T>(string name) where T : Object, new()
    {
        // The object carries only its name, so code that reads it sees that name and default
        // values.
        return new T { name = name };
    }

    /// <summary>The loading screen with its bar and its two info texts.</summary>
    static GameObject LoadingScreen(GameObject canvas, out GameObject[] texts)
    {
        var screen = Obj("LoadingScreen", canvas);
        // The Image is added before levelLoadingMenuStart because that script's Start fetches it.
        // The screen is active, so the bar fills from the scene's first frames.
        Add<Image>(screen);
        Add<levelLoadingMenuStart>(screen);
        texts = Pair(screen, "LoadingInfoText");
        return screen;
    }

    static void Ads()
    {
        // Every scene builds its own "Ads" object, so the component is present whichever scene is
        // loaded.
        Add<AdStandIn>(Obj("Ads"));
    }

    static void Splash()
    {
        // The splash holds only the object that moves on to the next scene, plus the ads object.
        Add<LoadingOtherScene>(Obj("LoadingOtherScene"));
        Ads();
    }

    static void Menu()
    {
        // Only objects parented to the canvas are hidden along with it. MainMenu, LanguageSelector
        // and LevelSelector are top-level and stay active.
        var canvas = Obj("Canvas");
        var menu = Add<MainMenu>(Obj("MainMenu"));
        var lang = Add<LanguageSelector>(Obj("LanguageSelector"));
        Add<LevelSelector>(Obj("LevelSelector"));
        menu.leaderboardAndro = GPGSIds.leaderboard_high_score;

        // Each panel starts inactive. Its children are active themselves but can't be found by
        // name until the panel is shown.
        menu.MainMenuUI = Obj("MainMenuUI", canvas, false);
        lang.PlayText = Pair(menu.MainMenuUI, "PlayText");
        menu.Modes = Obj("Modes", canvas, false);
        lang.ModeSelectionBGText = Pair(menu.Modes, "ModeSelectionBGText");
        // Index 0 is the intermediate lock and index 1 the expert lock.
        menu.ModeLocks = new[] { Obj("IntermediateLock", menu.Modes), Obj("ExpertLock", menu.Modes) };

        // Each tier's level list: a time slot per level, and the locks hidden as levels 1-9 of the
        // tier are cleared.
        menu.ModeLvls = new GameObject[3];
        var locks = new GameObject[3][];
        var times = new GameObject[3][];
        for (int tier = 0; tier < 3; tier++)
        {
            menu.ModeLvls[tier] = Obj("LevelsOfTier" + (tier + 1), canvas, false);
            locks[tier] = new GameObject[9];
            times[tier] = new GameObject[10];
            for (int k = 0; k < 10; k++)
            {
                // Levels are numbered across tiers: tier index 1, slot 0 is level 11. The second
                // list therefore holds TimeOfLevel11 to TimeOfLevel20 and LockAfterLevel11 to
                // LockAfterLevel19.
                int level = tier * 10 + k + 1;
                times[tier][k] = Obj("TimeOfLevel" + level, menu.ModeLvls[tier]);
                Add<Text>(times[tier][k]);
                // Only the first nine slots get a lock, so no lock follows a tier's tenth level.
                if (k < 9)
                {
                    locks[tier][k] = Obj("LockAfterLevel" + level, menu.ModeLvls[tier]);
                }
            }
        }
        // The jagged arrays are split into one field per tier: index 0 goes to FirstMode and
        // TimeForMode1.
        menu.FirstMode = locks[0];
        menu.SecondMode = locks[1];
        menu.ThirdMode = locks[2];
        menu.TimeForMode1 = times[0];
        menu.TimeForMode2 = times[1];
        menu.TimeForMode3 = times[2];
        // Each tier's heading texts sit inside that tier's list, so they are shown and hidden with
        // it.
        lang.SelectLevelBGText = Pair(menu.ModeLvls[0], "SelectLevelBGText");
        lang.SelectLevelBGText2 = Pair(menu.ModeLvls[1], "SelectLevelBGText2");
        lang.SelectLevelBGText3 = Pair(menu.ModeLvls[2], "SelectLevelBGText3");

        menu.Achievement = Obj("Achievement", canvas, false);
        menu.AchievementLocks = Several("AwardLock", 4, menu.Achievement);
        lang.AchievementBGText = Pair(menu.Achievement, "AchievementBGText");
        lang.AdavnceBegText = Pair(menu.Achievement, "AdavnceBegText");
        lang.CompetenbgText = Pair(menu.Achievement, "CompetenbgText");
        lang.ProficientbgText = Pair(menu.Achievement, "ProficientbgText");
        lang.ExpertBgText = Pair(menu.Achievement, "ExpertBgText");

        // The panel is stored on the menu and also kept locally for the children that follow.
        var settings = menu.SettingOptions = Obj("SettingOptions", canvas, false);
        lang.OptionBgText = Pair(settings, "OptionBgText");
        lang.SteeringText = Pair(settings, "SteeringText");
        lang.ArrowText = Pair(settings, "ArrowText");
        lang.TiltText = Pair(settings, "TiltText");
        lang.MusicText = Pair(settings, "MusicText");
        lang.VibrationText = Pair(settings, "VibrationText");
        lang.SoundText = Pair(settings, "SoundText");
        // Each sprite pair is ordered selected, then unselected. ControlBtns holds the arrows
        // button at index 0 and the tilt button at index 1, matching the pairs. Each button has an
        // Image for a sprite to go on.
        menu.Arrows = new[] { Art<Sprite>("ArrowsSelected"), Art<Sprite>("ArrowsUnselected") };
        menu.Tilt = new[] { Art<Sprite>("TiltSelected"), Art<Sprite>("TiltUnselected") };
        menu.ControlBtns = new[] { Obj("ArrowsBtn", settings), Obj("TiltBtn", settings) };
        Add<Image>(menu.ControlBtns[0]);
        Add<Image>(menu.ControlBtns[1]);
        menu.VibrationBtn = Obj("VibrationBtn", settings);
        Add<Image>(menu.VibrationBtn);
        // The vibration sprites are ordered on, then off. The button's Image is where one of them
        // is shown.
        menu.VibrationImg = new[] { Art<Sprite>("VibrationOn"), Art<Sprite>("VibrationOff") };
        menu.Slide = Add<Scrollbar>(Obj("Slide", settings));
        // The scrollbar starts halfway.
        menu.Slide.value = 0.5f;
        menu.MusicOn = Add<Image>(Obj("MusicOn", settings));

        // The out argument writes the loading screen's text pair straight into the
        // LanguageSelector field.
        menu.LoadingScreen = LoadingScreen(canvas, out lang.LoadingInfoText);
        menu.ExitPanel = Obj("ExitPanel", canvas, false);
        menu.Money = Obj("Money", canvas);
        Add<Text>(menu.Money);

        // The colour screen: a showroom with the three tiers' cars and a camera following one.
        menu.ColorPanel = Obj("ColorPanel", canvas, false);
        lang.SelectColorText = Pair(menu.ColorPanel, "SelectColorText");
        // The showroom is top-level, not under the canvas, and starts hidden like the colour
        // panel.
        menu.Enviorment = Obj("Showroom", null, false);
        // Car i's renderer gets paint i, so ShowroomCar1 wears Car1Paint. The four colours are
        // red, blue, yellow and white.
        menu.Cars = new[] { Art<Material>("Car1Paint"), Art<Material>("Car2Paint"), Art<Material>("Car3Paint") };
        menu.CarColors = new[] { new Color(1, 0, 0), new Color(0, 0, 1), new Color(1, 1, 0), new Color(1, 1, 1) };
        menu.SelectingCars = Several("ShowroomCar", 3, menu.Enviorment, false);
        for (int i = 0; i < 3; i++)
        {
            Add<Renderer>(menu.SelectingCars[i]).material = menu.Cars[i];
        }
        // The camera targets are active but sit under the hidden showroom, so they only count once
        // it is shown.
        menu.ColorCameraTargets = Several("CameraTarget", 3, menu.Enviorment);
        menu.ColorCamera = Obj("ColorCamera", null, false);
        Add<Camera>(menu.ColorCamera);
        Add<SmoothFollow>(menu.ColorCamera);

        // The menu's backdrop: a plane with turning fans, a scrolling road and a car doing stunts.
        menu.Plane = Obj("Plane");
        Add<RotatingXAxis>(Obj("PlaneFans", menu.Plane));
        Add<RotatingXAxis>(Obj("Propeller", menu.Plane));
        menu.PlaneCamera = Obj("PlaneCamera");
        Add<Camera>(menu.PlaneCamera);
        Add<RotatingFan>(Obj("Fan"));
        Add<RotatingFan>(Obj("wheels"));
        var road = Obj("Road");
        Add<Renderer>(road).material = Art<Material>("RoadTexture");
        // The road's scroll rate starts at 0.5.
        Add<MovingTexture>(road).Scroll = 0.5f;
        var stunt = Add<StuntInMainMenu>(Obj("StuntZone"));
        // The stunt zone has a Collider so it can receive trigger messages. Its cameras are the
        // active menu camera at index 0 and the hidden stunt camera at index 1.
        Add<Collider>(stunt.gameObject);
        stunt.Cameras = new[] { Obj("MenuCamera"), Obj("MenuStuntCamera", null, false) };
        Add<Camera>(stunt.Cameras[0]);
        Add<Camera>(stunt.Cameras[1]);
        // MenuCar is tagged "Player" and has a Collider, so it can be passed to a trigger, as in
        // "trigger enter StuntZone MenuCar".
        Add<Collider>(Obj("MenuCar", null, true, "Player"));
        Ads();
    }

    static void Level()
    {
        var gm = Add<GameManager>(Obj("GameManager"));
        var lang = Add<LanguageSelectorGamePlay>(Obj("LanguageSelectorGamePlay"));
        gm.Timer = Add<TimeController>(Obj("TimeController"));
        gm.StuntControl = Add<AIStuntControl>(Obj("AIStuntControl"));

        // Screens and buttons.
        var canvas = Obj("Canvas");
        // UI starts hidden, and LevelCompleteUI and LevelFail sit inside it. Showing either result
        // screen therefore needs UI active as well.
        gm.UI = Obj("UI", canvas, false);
        var complete = gm.LevelCompleteUI = Obj("LevelCompleteUI", gm.UI, false);
        lang.NextBtnText = Pair(complete, "NextBtnText");
        lang.MainMenuBtnText = Pair(complete, "MainMenuBtnText");
        lang.RestartBtnText = Pair(complete, "RestartBtnText");
        lang.LevelCompleteText = Pair(complete, "LevelCompleteText");
        // AchievementMsg1 to AchievementMsg4 start hidden, and each holds its own text pair.
        gm.Achievement = Several("AchievementMsg", 4, complete, false);
        lang.FirstAchievementText = Pair(gm.Achievement[0], "FirstAchievementText");
        lang.SecondAchievementText = Pair(gm.Achievement[1], "SecondAchievementText");
        lang.ThirdAchievementText = Pair(gm.Achievement[2], "ThirdAchievementText");
        lang.FourthAchiementText = Pair(gm.Achievement[3], "FourthAchiementText");
        // Index 0 is the intermediate message and index 1 the expert message, the same order as
        // the menu's ModeLocks.
        gm.ModeUnlockMsg = Several("ModeUnlockMsg", 2, complete, false);
        lang.IntermediateText = Pair(gm.ModeUnlockMsg[0], "IntermediateText");
        lang.ExpertText = Pair(gm.ModeUnlockMsg[1], "ExpertText");
        gm.LevelFail = Obj("LevelFail", gm.UI, false);
        lang.MainMenuBtnText2 = Pair(gm.LevelFail, "MainMenuBtnText2");
        lang.RestartBtnText2 = Pair(gm.LevelFail, "RestartBtnText2");
        lang.LevelFailText = Pair(gm.LevelFail, "LevelFailText");
        gm.PauseUI = Obj("PauseUI", canvas, false);
        lang.MainMenuBtnText3 = Pair(gm.PauseUI, "MainMenuBtnText3");
        lang.RestartBtnText3 = Pair(gm.PauseUI, "RestartBtnText3");
        lang.ResumeBtnText = Pair(gm.PauseUI, "ResumeBtnText");
        lang.PauseText = Pair(gm.PauseUI, "PauseText");
        gm.PauseBtn = Obj("PauseBtn", canvas);
        gm.RCCCanvas = Obj("RCCCanvas", canvas);
        // The gas pedal is index 0 and the brake index 1. This single array is shared by every
        // car's wheel below.
        var pedals = new[] { Add<RCC_UIController>(Obj("GasPedal", gm.RCCCanvas)), Add<RCC_UIController>(Obj("BrakePedal", gm.RCCCanvas)) };
        gm.ResetCar = Obj("ResetCar", canvas);
        gm.PlayerHealth = Obj("PlayerHealth", canvas);
        Add<Image>(gm.PlayerHealth);
        gm.hits = 1;
        gm.HitAmount = 0.25f;
        gm.HitsText = Obj("HitsText", canvas);
        Add<Text>(gm.HitsText);
        // One object serves as both the wrong-way sign and its text, with a single variant rather
        // than a Pair.
        gm.WrongWay = lang.WrongWayText = Obj("WrongWay", canvas, false);
        Add<Text>(gm.WrongWay);
        gm.LoadingScreen = LoadingScreen(canvas, out lang.LoadingInfoText);
        gm.RewardAdPanel = Obj("RewardAdPanel", canvas, false);
        gm.SkipBtn = Obj("SkipBtn", canvas);
        lang.SkipBtnText = Pair(gm.SkipBtn, "SkipBtnText");

        // The three tiers' player cars, each with its stunt cameras and a wheel.
        gm.SmokeAndFire = new[] { Obj("Smoke", null, false), Obj("Fire", null, false) };
        // The explosion prefabs and the sound object are made once and shared by all three cars'
        // PlayerHit components.
        var bombExplosion = Engine.Prefab("BombExplosion");
        var tankerExplosion = Engine.Prefab("TankerExplosion");
        var sound = Obj("SoundExplosion");
        Add<AudioSource>(sound);
        // PlayerCar1 to PlayerCar3 start hidden.
        gm.PlayerCars = Several("PlayerCar", 3, null, false);
        foreach (GameObject car in gm.PlayerCars)
        {
            // The "Player" tag is what the spawn triggers check, so only these cars lay road or
            // end the level.
            car.tag = "Player";
            Add<Collider>(car);
            Add<Rigidbody>(car);
            Add<RCC_CarControllerV3>(car);
            var hit = Add<PlayerHit>(car);
            hit.GM = gm;
            hit.BombParticles = bombExplosion;
            hit.TankerExplosion = tankerExplosion;
            hit.SoundExplosion = sound;
            foreach (string camera in new[] { "StuntCamera", "StuntCamera2", "StuntCamera3", "StuntCamera4", "StuntCamera5" })
            {
                // Each car gets five hidden stunt cameras as its own children.
                Add<Camera>(Obj(camera, car, false));
            }
            var wheel = Obj("Wheel", car);
            Add<WheelCollider>(wheel).isGrounded = true;
            // The wheel reports grounded from the start, and its TouchingGround gets the shared
            // pedal array.
            Add<TouchingGround>(wheel).con = pedals;
        }
        gm.PlayerCarCamera = Obj("PlayerCarCamera", null, false);
        Add<Camera>(gm.PlayerCarCamera);
        Add<RCC_Camera>(gm.PlayerCarCamera);

        // The intro: a camera flight, two ramps opening, and a plane carrying the car.
        gm.StartingAnimationCamera = Obj("StartingAnimationCamera");
        Add<Camera>(gm.StartingAnimationCamera);
        // The intro camera is active, and its Animator gets a controller named "IntroFlight". The
        // ramp animators below start disabled.
        Add<Animator>(gm.StartingAnimationCamera).runtimeAnimatorController = Art<RuntimeAnimatorController>("IntroFlight");
        gm.R1Animator = Add<Animator>(Obj("Ramp1"));
        gm.R2Animator = Add<Animator>(Obj("Ramp2"));
        gm.R1Animator.enabled = false;
        gm.R2Animator.enabled = false;
        // ChildRamp1, ChildRamp2 and the TinTinSound object start hidden.
        gm.ChildRamps = Several("ChildRamp", 2, null, false);
        gm.TinTinSound = Obj("TinTinSound", null, false);
        Add<AudioSource>(gm.TinTinSound);
        gm.Plane = Obj("Plane");
        gm.PlaneGadis = Several("PlaneCar", 3, null, false);
        // PlaneCar1 to PlaneCar3 start hidden, each with a collider and a MovingPlaneCar that is
        // disabled with speed 20.
        foreach (GameObject plane in gm.PlaneGadis)
        {
            Add<Collider>(plane);
            var moving = Add<MovingPlaneCar>(plane);
            moving.speed = 20;
            moving.enabled = false;
        }
        // PlaneStopper stands 60 units along z, tagged "PlaneStopper" and with a collider.
        Add<Collider>(At(Obj("PlaneStopper", null, true, "PlaneStopper"), 0, 0, 60));

        // Light, weather, ramps and start points that the levels pick from.
        gm.directionalLight = Obj("DirectionalLight");
        Add<Light>(gm.directionalLight);
        gm.directionalLightcolors = new[] { new Color(0.9f, 0.6f, 0.4f), new Color(0.8f, 0.9f, 1), new Color(1, 1, 0.9f) };
        // Rain is index 0 and Snow index 1, and Phata1 to Phata6 start hidden.
        gm.RainandSnow = new[] { Obj("Rain", null, false), Obj("Snow", null, false) };
        gm.Phatas = Several("Phata", 6, null, false);
        gm.StartingPoints = Several("StartingPoint", 5);
        // The five start points are 20 units apart along z: StartingPoint5, at index 4, is at (0,
        // 1, 80).
        for (int i = 0; i < 5; i++)
        {
            At(gm.StartingPoints[i], 0, 1, i * 20);
        }
        // DaySky is index 0 and SnowSky index 1.
        gm.SkyBoxes = new[] { Art<Material>("DaySky"), Art<Material>("SnowSky") };

        // The road: the start piece, the pooled pieces of each tier, the final piece and traffic.
        var start = gm.Enviornment = Obj("StartRoad");
        Hazards(start);
        gm.SpawnPoint = SpawnTrigger(start, 100, "Untagged");
        gm.TempEnviornment = Obj("TempRoad", null, false);
        // The temporary road starts hidden, and its point lies 100 units behind the origin.
        gm.SpawnPointForTempEnviornment = At(Obj("TempRoadPoint"), 0, 0, -100);
        // Each tier's pool holds two prefab pieces built by Piece.
        gm.TotalEnviornmentForMode1 = new List<GameObject> { Piece("DesertRoad"), Piece("CanyonRoad") };
        gm.TotalEnviornmentForMode2 = new List<GameObject> { Piece("RainRoad"), Piece("BridgeRoad") };
        gm.TotalEnviornmentForMode3 = new List<GameObject> { Piece("SnowRoad"), Piece("IceRoad") };
        gm.FinalEnviornment = Engine.Prefab("FinalRoad");
        // The final piece's trigger is tagged "FinalEnviornment" and sits at z 50, so entering it
        // completes the level.
        SpawnTrigger(gm.FinalEnviornment, 50, "FinalEnviornment");
        gm.TrafficForward = Traffic("TrafficCar");
        gm.TrafficBackWard = Traffic("OncomingCar");
        // Both slots start empty.
        gm.StuntPhataAndPower = new GameObject[2];
        gm.PowerController = new[] { 1, 3, 6, 10, 15, 21, 28 };

        // The hell zone and the NOS pad each get a Collider so they can act as triggers.
        var hell = Obj("HellZone");
        Add<Collider>(hell);
        Add<HellKillingPlayer>(hell).GM = gm;
        var nos = Obj("NosPad");
        Add<Collider>(nos);
        // The pad's Car is only the first player car.
        Add<Nos>(nos).Car = gm.PlayerCars[0];
        // The ramp panel starts tilted 10 degrees about x.
        Add<RotatingRampPanels>(Obj("RampPanel")).transform.eulerAngles = new Vector3(10, 0, 0);

        // LevelManager, with its own road segments and RCC traffic cars.
        var manager = Add<LevelManager>(Obj("LevelManager"));
        manager.GM = gm;
        manager.EnviornmetToGenerateInScene = 2;
        // Each of the two segments is hidden and holds a Road child and a SpawnPoint 50 units
        // along z.
        foreach (string segment in new[] { "Segment1", "Segment2" })
        {
            var piece = Obj(segment, null, false);
            manager.TotalEnviornment.Add(piece);
            Obj("Road", piece);
            At(Obj("SpawnPoint", piece), 0, 0, 50);
        }
        // The final segment's SpawnPoint stays at its origin.
        manager.FinalEnviornment = Obj("FinalSegment", null, false);
        Obj("Road", manager.FinalEnviornment);
        Obj("SpawnPoint", manager.FinalEnviornment);
        // Both traffic prefabs get an RCC_AICarController.
        manager.TrafficForward = new[] { Engine.Prefab("RCCTrafficCar1"), Engine.Prefab("RCCTrafficCar2") };
        foreach (GameObject car in manager.TrafficForward)
        {
            Add<RCC_AICarController>(car);
        }
        // Car starts as two empty slots.
        manager.Car = new GameObject[2];
        // The right-hand lane's waypoints sit at x 3.
        manager.WayPointsRight = Waypoints(Obj("LevelManagerRoad"), "Waypoints Container1", 3);
        Ads();
    }

    /// <summary>What the player's car can run into on a road (hazards, pickups, stunt walls), its
    /// turning scenery and its stunt camera.</summary>
    static void Hazards(GameObject road)
    {
        // The tagged hazards stay at the road's origin, while the named obstacles in the loop
        // below are placed 50 units along it.
        Add<Collider>(Obj("Bomb", road, true, "Bomb"));
        Add<Collider>(Obj("Enemy", road, true, "Enemy"));
        Add<Collider>(Obj("AICar", road, true, "AICars"));
        Add<Collider>(Obj("PowerPack", road, true, "Power"));
        foreach (string name in new[] { "Tanker", "Destroyer", "Nos", "Nos2", "Nos3", "Nos4", "StuntWall", "StuntWall2", "StuntWall3", "StuntWall4", "StuntWall5", "StuntWall6" })
        {
            Add<Collider>(At(Obj(name, road), 0, 0, 50));
        }
        var forward = Obj("ForwardingCar", road);
        Add<Collider>(forward);
        // The forwarding car is turned 30 degrees about y.
        forward.transform.localRotation = Quaternion.Euler(0, 30, 0);
        Add<RotatingHammer>(Obj("Hammer", road));
        Add<RotatingOppositeSite>(Obj("OppositeHammer", road));
        Add<Rotatingzslowly>(Obj("Windmill", road));
        var camera = Obj("StuntCam", road);
        // The road's stunt camera starts disabled but has an AudioListener.
        Add<Camera>(camera).enabled = false;
        Add<AudioListener>(camera);
    }

    static GameObject SpawnTrigger(GameObject road, float z, string tag)
    {
        // The trigger's tag sets its meaning: "FinalEnviornment" makes entry set
        // CarEnterFinalEnviornment, and any other tag sets CarEnter. SpawningEnviornment gets the
        // detector on the same object, whose flags it reads.
        var point = At(Obj("SpawnPoint", road, true, tag), 0, 0, z);
        Add<Collider>(point);
        Add<SpawningEnviornment>(point).CollisionDetectorForSpawning = Add<DetectingCollisionForSpawning>(point);
        return point;
    }

    /// <summary>A road piece: child 0 its stunt ramp, child 1 its power-up, then its spawn trigger,
    /// both lanes' waypoints and what lies on the road.</summary>
    static GameObject Piece(string name)
    {
        // Children are parented in order, so StuntRamp is child 0 and the hidden PowerUp, at (0,
        // 1, 60), is child 1. Adding anything before them would shift these indexes.
        var piece = Engine.Prefab(name);
        Obj("StuntRamp", piece, false);
        Add<Collider>(At(Obj("PowerUp", piece, false, "Power"), 0, 1, 60));
        SpawnTrigger(piece, 100, "Untagged");
        Waypoints(piece, "Waypoints Container1", 3);
        // The two lanes mirror each other at x 3 and x -3.
        Waypoints(piece, "Waypoints Container2", -3);
        Hazards(piece);
        return piece;
    }

    static GameObject Waypoints(GameObject parent, string name, float x)
    {
        var lane = Obj(name, parent);
        var container = Add<RCC_AIWaypointsContainer>(lane);
        // Each lane gets four waypoints, added in order at z 20, 40, 60 and 80: with x 3 the first
        // is at (3, 0, 20).
        for (int i = 0; i < 4; i++)
        {
            container.waypoints.Add(At(Obj("Waypoint" + (i + 1), lane), x, 0, 20 + i * 20).transform);
        }
        return lane;
    }

    static GameObject[] Traffic(string name)
    {
        var cars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Prefab names get 1 to 3 appended, as in TrafficCar1. Each car is tagged "AICars",
            // the same tag as the road's AICar hazard.
            cars[i] = Engine.Prefab(name + (i + 1));
            cars[i].tag = "AICars";
            Add<Collider>(cars[i]);
            Add<AICarScript>(cars[i]);
        }
        return cars;
    }
}
