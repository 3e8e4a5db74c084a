// One test for each job of shared/JOBS.md, played through the host as the README starts it.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

/// <summary>
/// Each test opens a fresh run with Begin or Level from Session, then plays it only through host
/// commands (wait, tap, trigger, drive, key, set) and reads scene, output, PlayerPrefs and objects.
/// </summary>
public class JobTests
{
    [Fact]
    public void Splash_ShowsTheSpinnerAndOpensTheMenuAfterTwoSeconds()
    {
        Begin();
        // The splash must last between 1.9 and 2.1 seconds: after 1.9 the scene is still Splash,
        // after another 0.2 it is RealMainMenu.
        Run("wait 1.9");
        Assert.Equal("Splash", Engine.SceneName);
        Assert.Contains("[phone] spinner on", Output.ToString());
        Run("wait 0.2");
        Assert.Equal("RealMainMenu", Engine.SceneName);
    }

    [Fact]
    public void Menu_ShowsMoneyTimesAndOpenLocks()
    {
        Begin();
        PlayerPrefs.SetInt("Money", 900);
        PlayerPrefs.SetInt("Lev1", 1);
        PlayerPrefs.SetFloat("Time1", 125.678f);
        PlayerPrefs.SetInt("Lev6", 1);
        Run("wait 2.2");
        Assert.Equal("900", Get<Text>("Money").text);
        Run("tap MainMenu.OpenModes", "tap MainMenu.BeginnerLvl", "tap MainMenu.Lvls");
        // 125.678 seconds shows as 02:05:67, that is 2 minutes, 5 seconds and 67 hundredths.
        Assert.Equal("02:05:67", Get<Text>("TimeOfLevel1").text);
        // Lev1 is saved, so the lock after level 1 is gone; Lev2 is not, so the lock after level 2
        // stays even though Lev6 is saved.
        Assert.Null(Find("LockAfterLevel1"));
        Assert.NotNull(Find("LockAfterLevel2"));
        // The bar component is taken before its object goes, so after 4 seconds it can still be
        // checked: disabled, with its fill above 0.9.
        var bar = Get<levelLoadingMenuStart>("LoadingScreen");
        Run("wait 4");
        Assert.Null(Find("LoadingScreen"));
        Assert.False(bar.enabled);
        Assert.True(bar.GetComponent<Image>().fillAmount > 0.9f);
    }

    [Fact]
    public void SignIn_ReportsMoneyAndShowsTheLeaderboard()
    {
        Begin();
        PlayerPrefs.SetInt("Money", 300);
        // On the default Android platform the menu signs in to Play Games by itself within 2.1
        // seconds and sets MainMenu.LoginBool.
        Run("wait 2.1");
        Assert.True(MainMenu.LoginBool);
        Assert.Contains("[Play Games] signed in", Output.ToString());
        // The listing line comes from the stub's key-and-best print, so ': 300' is the stored best
        // score.
        Run("wait 4", "tap MainMenu.ShowLeaderBoardBtn_Click");
        Assert.Contains("[Play Games] score 300 reported to " + GPGSIds.leaderboard_high_score, Output.ToString());
        Assert.Contains(GPGSIds.leaderboard_high_score + ": 300", Output.ToString());
    }

    [Fact]
    public void Panels_OpenAndCloseAndEscapeAsksToQuit()
    {
        Begin();
        Run("wait 2.2", "tap MainMenu.OpenModes");
        Assert.Null(Find("MainMenuUI"));
        Run("tap MainMenu.BackFromModes", "tap MainMenu.Awards");
        Assert.NotNull(Find("Achievement"));
        Run("tap MainMenu.BackFromAchievement", "tap MainMenu.Option");
        Assert.NotNull(Find("SettingOptions"));
        Run("tap MainMenu.OptionBack", "key Escape");
        Assert.NotNull(Find("ExitPanel"));
        Run("tap MainMenu.NoExit");
        Assert.Null(Find("ExitPanel"));
        // Host.Run is called directly because its result is checked: the YesExit tap is expected
        // to return false.
        Assert.False(Host.Run("tap MainMenu.YesExit"));
    }

    [Fact]
    public void Tier_OpensTheColourScreenAndPaintsTheCar()
    {
        Begin();
        // With no level saved the intermediate tier leaves the colour panel closed; the beginner
        // tier opens it, and ChangingColor 2 paints the first car with CarColors[2] and aims the
        // colour camera at CameraTarget1.
        Run("wait 2.2", "tap MainMenu.OpenModes", "tap MainMenu.Interlvl");
        Assert.Null(Find("ColorPanel"));
        Run("tap MainMenu.BeginnerLvl", "tap MainMenu.ChangingColor 2");
        var menu = Get<MainMenu>("MainMenu");
        Assert.Equal(menu.CarColors[2], menu.Cars[0].color);
        Assert.Equal(Find("CameraTarget1").transform, Get<SmoothFollow>("ColorCamera").target);
        // Lvls from the beginner colour screen shows only tier 1's level list, and BackFromLvl1
        // goes back to Modes.
        Run("tap MainMenu.ChangingCars", "tap MainMenu.Lvls");
        Assert.NotNull(Find("LevelsOfTier1"));
        Assert.Null(Find("LevelsOfTier2"));
        Run("tap MainMenu.BackFromLvl1");
        Assert.NotNull(Find("Modes"));
    }

    [Fact]
    public void Settings_TiltHoldsAtTheNextStartAndVolumeMoves()
    {
        Begin();
        Run("wait 2.2", "tap MainMenu.Option", "tap MainMenu.TiltControls", "tap MainMenu.TurningVibrationONOFF");
        Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
        // Holding volume-up for 0.5 seconds must lift the volume above 0.6, and the MusicOn bar's
        // fill equals the volume.
        Run("tap MainMenu.IncreasingVolumePressed", "wait 0.5", "tap MainMenu.IncreasingVolumeNotPressed");
        Assert.True(AudioListener.volume > 0.6f);
        Assert.Equal(AudioListener.volume, Get<Image>("MusicOn").fillAmount);
        // Restart keeps the prefs file, so the second run's menu must show the tilt and vibration
        // sprites chosen in the first run and turn accelerometer steering back on.
        Restart();
        Run("wait 2.2");
        var menu = Get<MainMenu>("MainMenu");
        Assert.Equal(menu.Tilt[0], menu.ControlBtns[1].GetComponent<Image>().sprite);
        Assert.Equal(menu.VibrationImg[0], menu.VibrationBtn.GetComponent<Image>().sprite);
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
    }

    [Fact]
    public void Share_OpensThePlatformsShareUrl()
    {
        // On IPhonePlayer the share line carries the iOS store address; the expected text is
        // matched as printed, spaces included.
        Begin("IPhonePlayer");
        Run("wait 2.2", "tap MainMenu.TwitterBtn_Click");
        Assert.Contains("[phone] open URL http://twitter.com/share?text=Stunt car simulator game 2018&url=https://itunes.apple.com", Output.ToString());
    }

    [Fact]
    public void LevelSelect_LoadsAnOpenLevelOnly()
    {
        Begin();
        // A fresh run has no Lev1, so level 2 is refused and the menu stays; level 21 starts a
        // tier, loads Lvl1.0 and is kept in the Level pref.
        Run("wait 2.2", "tap LevelSelector.Level2");
        Assert.Equal("RealMainMenu", Engine.SceneName);
        Run("tap LevelSelector.Level21");
        Assert.Equal("Lvl1.0", Engine.SceneName);
        Assert.Equal(21, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void Language_ChineseShowsTheSecondTexts()
    {
        Begin(language: "Chinese");
        Run("wait 2.2");
        // The Chinese system language sets the Chineese pref to 0, and the Chinese-suffixed
        // objects appear in place of the default ones.
        Assert.Equal(0, PlayerPrefs.GetInt("Chineese"));
        Assert.NotNull(Find("PlayTextChinese"));
        Assert.Null(Find("PlayText"));
        Run("tap LevelSelector.Level1", "wait 0.1");
        Assert.NotNull(Find("SkipBtnTextChinese"));
        Assert.Equal("错误的方法", Get<GameManager>("GameManager").WrongWay.GetComponent<Text>().text);
    }

    [Fact]
    public void LevelStart_RunsTheIntroThenPlays()
    {
        // Without Skip the intro plays, so its events are checked at 12, 16, 20 and 22 seconds
        // after the level opens.
        GameManager gm = Level(1, false);
        Assert.Equal("DaySky", RenderSettings.skybox.name);
        Assert.Equal(2, gm.GeneratingEnviorment.Count);
        Run("wait 12");
        Assert.True(gm.R1Animator.enabled);
        Run("wait 4");
        Assert.NotNull(Find("ChildRamp1"));
        Run("wait 4");
        Assert.True(Get<MovingPlaneCar>("PlaneCar1").enabled);
        Run("wait 2");
        var car = gm.PlayerCar.GetComponent<RCC_CarControllerV3>();
        // Tier 1 car tuning: top speed 100, engine torque 2000, brake torque 2200.
        Assert.Equal(new[] { 100f, 2000, 2200 }, new[] { car.maxspeed, car.engineTorque, car.brakeTorque });
        Assert.Equal(gm.StartingPoints[0].transform.position.z, gm.PlayerCar.transform.position.z);
        // Tier 1 takes directionalLightcolors[2]; LevelRuleTests expects [1] for tier 2 and [0]
        // for tier 3.
        Assert.Equal(gm.directionalLightcolors[2], gm.directionalLight.GetComponent<Light>().color);
        Assert.Equal(9, gm.Car.Count);
        Assert.True(gm.PlayerCarCamera.activeSelf);
    }

    [Fact]
    public void Road_LaysPiecesWithTrafficThenTheFinalOneCompletesTheLevel()
    {
        GameManager gm = Level(1);
        Run("drive");
        // The first drive lays the next piece 100 units ahead and places three cars in each
        // traffic list.
        Assert.Equal(100, gm.Enviornment.transform.position.z);
        Assert.Equal(3, gm.Car.FindAll(c => c.activeSelf).Count);
        Assert.Equal(3, gm.Car2.FindAll(c => c.activeSelf).Count);
        // Level 1 has three ordinary pieces: the fourth drive brings the final piece and the fifth
        // crosses it and completes the level.
        Run("drive", "drive", "drive");
        Assert.Same(gm.CollectingEnviornment, gm.Enviornment);
        Run("drive");
        Assert.True(gm.LevelCompleteUI.activeSelf);
    }

    [Fact]
    public void Damage_HitsSmokeWreckAndHellZone()
    {
        GameManager gm = Level(1);
        var health = gm.PlayerHealth.GetComponent<Image>();
        Run("trigger enter PlayerCar1 AICar", "trigger enter PlayerCar1 Enemy");
        // An AI car and an enemy take health from 1 to 0.5, so each hit costs 0.25.
        Assert.Equal(0.5f, health.fillAmount);
        Run("trigger enter PlayerCar1 Bomb");
        Assert.True(gm.SmokeAndFire[0].activeSelf);
        Assert.NotNull(Find("BombExplosion"));
        Run("trigger enter PlayerCar1 PowerPack", "trigger enter PlayerCar1 Tanker");
        // Only the net effect of the power pack and the tanker is checked: health ends at 0.75.
        Assert.Equal(0.75f, health.fillAmount);
        Assert.NotNull(Find("TankerExplosion"));
        // 3.5 seconds in the hell zone and then leaving costs nothing, while 4 seconds of stay
        // cost 0.25, so the loss comes only after somewhere between 3.5 and 4 seconds.
        Run("trigger stay HellZone PlayerCar1", "wait 3.5", "trigger exit HellZone PlayerCar1", "wait 1");
        Assert.Equal(0.75f, health.fillAmount);
        Run("trigger stay HellZone PlayerCar1", "wait 4");
        Assert.Equal(0.5f, health.fillAmount);
        Run("trigger enter PlayerCar1 Destroyer");
        Assert.True(gm.LevelFail.activeSelf);
    }

    [Fact]
    public void Revive_TheRewardedAdRestoresTheCar()
    {
        GameManager gm = Level(1);
        // Four enemy hits of 0.25 bring health from 1 to 0; the reward offer then stops time with
        // a scale of 0.
        Run("trigger enter PlayerCar1 Enemy", "trigger enter PlayerCar1 Enemy", "trigger enter PlayerCar1 Enemy", "trigger enter PlayerCar1 Enemy");
        Assert.True(gm.RewardAdPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // After the ad and 0.1 seconds, time runs at scale 1, health is full and the offer is
        // hidden.
        Run("tap GameManager.WatchRewardAd", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1f, gm.PlayerHealth.GetComponent<Image>().fillAmount);
        Assert.False(gm.RewardAdPanel.activeSelf);
        // CancelRewardAd opens LevelFail even when tapped after the revive, with the offer already
        // hidden.
        Run("tap GameManager.CancelRewardAd");
        Assert.True(gm.LevelFail.activeSelf);
    }

    [Fact]
    public void Boosts_PushTheCarAndStuntWallsShowTheirCamera()
    {
        GameManager gm = Level(1);
        var body = gm.PlayerCar.GetComponent<Rigidbody>();
        Run("trigger enter PlayerCar1 Nos", "trigger enter NosPad PlayerCar1");
        // Pickup and pad together give a forward speed of 60 + 80 = 140, compared to three decimal
        // places.
        Assert.Equal(60 + 80, body.velocity.z, 3);
        Run("trigger enter PlayerCar1 StuntWall3");
        // StuntWall3 slows time to 0.3 and shows StuntCamera3; 3.4 seconds later time and the
        // player camera are back.
        Assert.Equal(0.3f, Time.timeScale);
        Assert.NotNull(Find("StuntCamera3"));
        Run("wait 3.4");
        Assert.Equal(1, Time.timeScale);
        Assert.True(gm.PlayerCarCamera.activeSelf);
        Run("trigger enter PlayerCar1 ForwardingCar", "wait 1");
        // ForwardingCar turns the car past 1 degree of yaw within a second, and its RotatingBool
        // is cleared by then.
        Assert.True(gm.PlayerCar.transform.eulerAngles.y > 1);
        Assert.False(gm.PlayerCar.GetComponent<PlayerHit>().RotatingBool);
    }

    [Fact]
    public void LevelComplete_SavesProgressAndNextOpensTheTierList()
    {
        // Level 16 is where the third award and the third tier open, so its completion shows
        // Achievement[2] and ModeUnlockMsg[1].
        GameManager gm = Level(16);
        PlayerPrefs.SetInt("Money", 100);
        // EnviornmetToGenerateInScene + 2 drives: one per ordinary piece, one for the final piece
        // and one to cross it.
        for (int piece = 0; piece <= gm.EnviornmetToGenerateInScene + 1; piece++)
        {
            Run("drive");
        }
        Assert.Equal(1, PlayerPrefs.GetInt("Lev16"));
        // Money goes from 100 to 400, so completing level 16 adds 300.
        Assert.Equal(400, PlayerPrefs.GetInt("Money"));
        Assert.True(gm.Timer.timer > 4);
        Assert.Equal(gm.Timer.timer, PlayerPrefs.GetFloat("Time16"));
        Assert.True(gm.Achievement[2].activeSelf && gm.ModeUnlockMsg[1].activeSelf);
        // Completion leaves time at 0; once both messages are hidden, NextBtn brings the menu back
        // with tier 2's level list open instead of MainMenuUI.
        Assert.Equal(0, Time.timeScale);
        Run("tap GameManager.HidingAcheivementMsg", "tap GameManager.HidingModeUnlockMsg");
        Assert.False(gm.Achievement[2].activeSelf || gm.ModeUnlockMsg[1].activeSelf);
        Run("tap GameManager.NextBtn", "wait 0.1");
        Assert.NotNull(Find("LevelsOfTier2"));
        Assert.Null(Find("MainMenuUI"));
    }

    [Fact]
    public void Play_PausesRespawnsAndShowsTheWrongWay()
    {
        GameManager gm = Level(1);
        Run("tap GameManager.Pause");
        Assert.True(gm.PauseUI.activeSelf);
        // Pause sets the time scale to 0.001, not 0.
        Assert.Equal(0.001f, Time.timeScale);
        Run("tap GameManager.Resume", "tap GameManager.RespawnCar");
        Assert.Equal(new Vector3(0, 4, 2).ToString(), gm.PlayerCar.transform.position.ToString());
        // A heading of 150 lies inside the 110 to 200 wrong-way range checked in LevelRuleTests.
        Run("set PlayerCar1 Transform.eulerAngles 0,150,0");
        Assert.True(gm.WrongWay.activeSelf);
    }

    [Fact]
    public void Ads_AnswerEachRequestOnce()
    {
        // Level 2 is used because level 1 shows no fail ad; the load, pause and fail requests must
        // each print exactly one interstitial line, so a request answered twice or not at all
        // fails.
        Level(2);
        Run("tap GameManager.Pause", "tap GameManager.Resume", "trigger enter PlayerCar1 Destroyer");
        string output = Output.ToString();
        foreach (string key in new[] { "LoadAdCallDB", "PauseAdCallDB", "LevelFailedAdCallDB" })
        {
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "interstitial shown for " + key));
        }
    }

    [Fact]
    public void LevelManager_PicksSegmentsPlacesTrafficAndReachesTheGameManager()
    {
        Level(1);
        var manager = Get<LevelManager>("LevelManager");
        // Two calls pick ordinary segments from TotalEnviornment, and the third is expected to
        // give FinalEnviornment.
        Run("tap LevelManager.RandomlyGeneratingEnviornment", "tap LevelManager.RandomlyGeneratingEnviornment");
        Assert.Contains(manager.Enviornment, manager.TotalEnviornment);
        Run("tap LevelManager.RandomlyGeneratingEnviornment");
        Assert.Same(manager.FinalEnviornment, manager.Enviornment);
        Assert.Equal("SpawnPoint", manager.SpawnPoint.name);
        Run("tap LevelManager.GeneratingTraffic");
        // GeneratingTraffic puts the second car at z 40 heading for waypoint 1.
        Assert.Equal(1, manager.Car[1].GetComponent<RCC_AICarController>().currentWaypoint);
        Assert.Equal(40, manager.Car[1].transform.position.z);
        Run("tap LevelManager.ShowLevelFail");
        Assert.True(manager.GM.LevelFail.activeSelf);
    }

    [Fact]
    public void Scenery_MovesTurnsAndHoldsTheGas()
    {
        GameManager gm = Level(1, false);
        // After 21 seconds the plane car has moved forward; PlaneStopper freezes it, so its z is
        // unchanged 0.5 seconds later.
        Run("wait 21", "trigger enter PlaneCar1 PlaneStopper");
        float stopped = Find("PlaneCar1").transform.position.z;
        Assert.True(stopped > 0);
        Run("wait 0.5");
        Assert.Equal(stopped, Find("PlaneCar1").transform.position.z);
        // The ramp panel should sit at 100 degrees on x, compared to zero decimal places, and the
        // hammer should have turned off yaw 0.
        Assert.Equal(100, Find("RampPanel").transform.eulerAngles.x, 0);
        Assert.NotEqual(0, Find("Hammer").transform.eulerAngles.y);
        Run("wait 1", "set Wheel WheelCollider.isGrounded false");
        Assert.False(Get<RCC_UIController>("GasPedal").pressing);
        Run("set Wheel WheelCollider.isGrounded true");
        Assert.True(Get<RCC_UIController>("GasPedal").pressing);
        // A second run starts inside the same test to check the menu's stunt zone.
        Begin();
        Run("wait 2.2", "trigger enter StuntZone MenuCar");
        Assert.Equal(0.2f, Time.timeScale);
        Assert.NotNull(Find("MenuStuntCamera"));
        Run("trigger exit StuntZone MenuCar");
        Assert.Equal(1, Time.timeScale);
        // Here the menu car is disabled inside the zone instead of leaving it; within 0.1 seconds
        // time must still be back at 1 and the stunt camera gone.
        Run("trigger enter StuntZone MenuCar");
        Find("MenuCar").SetActive(false);
        Run("wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("MenuStuntCamera"));
        Assert.NotEqual(0, Get<Renderer>("Road").material.offset.x);
    }
}
