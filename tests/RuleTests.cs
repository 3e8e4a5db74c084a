// The rules that the jobs rest on: unlocks and locks, times, damage, the road, stunts and services.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

public class MenuRuleTests
{
    [Fact]
    public void UnlockChain_EachLevelNeedsThePreviousOneButLevels1_11And21()
    {
        Begin();
        Run("wait 2.2");
        for (int level = 1; level <= 30; level++)
        {
            // Each level is tapped once; except for levels 1, 11 and 21 that tap must leave the
            // menu in place, and only after the previous level is saved does the second tap load
            // it.
            Run("tap LevelSelector.Level" + level);
            if (level != 1 && level != 11 && level != 21)
            {
                Assert.Equal("RealMainMenu", Engine.SceneName);
                PlayerPrefs.SetInt("Lev" + (level - 1), 1);
                Run("tap LevelSelector.Level" + level);
            }
            Assert.Equal("Lvl1.0", Engine.SceneName);
            Assert.Equal(level, PlayerPrefs.GetInt("Level"));
            // Prefs are not cleared inside the loop, so every unlock saved earlier stays for the
            // later levels.
            Run("tap GameManager.MainMenu", "wait 0.1");
        }
    }

    [Fact]
    public void Locks_TiersOpenAt6And16_AwardsAt3_6_16And30()
    {
        Begin();
        PlayerPrefs.SetInt("Lev3", 1);
        PlayerPrefs.SetInt("Lev6", 1);
        Run("wait 2.2");
        var menu = Get<MainMenu>("MainMenu");
        // With Lev3 and Lev6 saved, the awards for 3 and 6 are open and those for 16 and 30
        // locked; tier 2 is open and tier 3 locked.
        Assert.Equal(new[] { false, false, true, true }, System.Array.ConvertAll(menu.AchievementLocks, l => l.activeSelf));
        Assert.Equal(new[] { false, true }, System.Array.ConvertAll(menu.ModeLocks, l => l.activeSelf));
        // The expert tier is still locked, so its tap leaves the colour panel closed; the
        // intermediate tier opens it with the second car selected.
        Run("tap MainMenu.OpenModes", "tap MainMenu.ExpertLvl");
        Assert.False(menu.ColorPanel.activeSelf);
        Run("tap MainMenu.Interlvl");
        Assert.True(menu.ColorPanel.activeSelf && menu.SelectingCars[1].activeSelf);
        PlayerPrefs.SetInt("Lev16", 1);
        PlayerPrefs.SetInt("Lev30", 1);
        // Saving Lev16 and Lev30 and restarting must clear every award and tier lock.
        Restart();
        Run("wait 2.2");
        menu = Get<MainMenu>("MainMenu");
        Assert.DoesNotContain(menu.AchievementLocks, l => l.activeSelf);
        Assert.DoesNotContain(menu.ModeLocks, l => l.activeSelf);
    }

    [Fact]
    public void TimeText_TruncatesToWholeSecondsAndDoesNotCapMinutes_Level10And30KeepTheirLocks()
    {
        Begin();
        PlayerPrefs.SetInt("Lev10", 1);
        PlayerPrefs.SetFloat("Time10", 6000.5f);
        PlayerPrefs.SetInt("Lev30", 1);
        PlayerPrefs.SetFloat("Time30", 59.999f);
        Run("wait 2.2");
        var menu = Get<MainMenu>("MainMenu");
        // 6000.5 seconds gives 100 minutes, 0 seconds and 50 hundredths, so the minutes field
        // grows past two digits.
        Assert.Equal("100:00:50", menu.TimeForMode1[9].GetComponent<Text>().text);
        // 59.999 gives 00:59:99 rather than 01:00:00, so the hundredths are cut, not rounded.
        Assert.Equal("00:59:99", menu.TimeForMode3[9].GetComponent<Text>().text);
        // Levels 10 and 30 end their tiers, and saving them opens no lock in the first or third
        // list.
        Assert.All(menu.FirstMode, l => Assert.True(l.activeSelf));
        Assert.All(menu.ThirdMode, l => Assert.True(l.activeSelf));
        // No time is saved for level 11, so its text stays empty.
        Assert.Equal("", menu.TimeForMode2[0].GetComponent<Text>().text);
    }

    [Fact]
    public void ColourScreen_CarsCycleBackToTheFirstTier()
    {
        Begin();
        Run("wait 2.2", "tap MainMenu.OpenModes", "tap MainMenu.BeginnerLvl", "tap MainMenu.ChangingCars", "tap MainMenu.ChangingCars");
        var menu = Get<MainMenu>("MainMenu");
        // After two ChangingCars taps only the third car is selected; a third tap wraps back to
        // the first, after ChangingColor 1 has painted the third car.
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(menu.SelectingCars, c => c.activeSelf));
        Run("tap MainMenu.ChangingColor 1", "tap MainMenu.ChangingCars");
        Assert.Equal(menu.CarColors[1], menu.Cars[2].color);
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(menu.SelectingCars, c => c.activeSelf));
        Run("tap MainMenu.BackFromColorMode");
        Assert.DoesNotContain(menu.SelectingCars, c => c.activeSelf);
    }

    [Fact]
    public void Volume_StaysWithin0And1_ArrowsUndoTilt()
    {
        Begin();
        Run("wait 2.2", "tap MainMenu.IncreasingVolumePressed", "wait 2", "tap MainMenu.IncreasingVolumeNotPressed");
        // Two seconds of volume-up stop at 1 and four seconds of volume-down at 0, with the
        // MusicOn fill following to 0.
        Assert.Equal(1, AudioListener.volume);
        Run("tap MainMenu.decreasingVolumePressed", "wait 4", "tap MainMenu.decreasingVolumeNotPressed");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Get<MainMenu>("MainMenu").MusicOn.fillAmount);
        Run("tap MainMenu.TiltControls", "tap MainMenu.ArrowControlls");
        // Choosing arrows after tilt sets Tilt to 0 and Arrows to 1 and turns accelerometer
        // steering off.
        Assert.Equal(0, PlayerPrefs.GetInt("Tilt"));
        Assert.Equal(1, PlayerPrefs.GetInt("Arrows"));
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
    }
}

public class LevelRuleTests
{
    [Fact]
    public void Tiers_PickSkyboxCarWeatherAndLight()
    {
        // Level 11 opens tier 2: snow sky, the second car, the first weather effect, the second
        // light colour and road pieces named RainRoad.
        GameManager gm = Level(11);
        Assert.Equal("SnowSky", RenderSettings.skybox.name);
        Assert.Same(gm.PlayerCars[1], gm.PlayerCar);
        Assert.True(gm.RainandSnow[0].activeSelf);
        Assert.Equal(gm.directionalLightcolors[1], gm.directionalLight.GetComponent<Light>().color);
        Assert.Contains("RainRoad", gm.GeneratingEnviorment[0].name + gm.GeneratingEnviorment[1].name);
        // Level 21 opens tier 3: the third car with top speed 190, the second weather effect and
        // the first light colour.
        gm = Level(21);
        Assert.Same(gm.PlayerCars[2], gm.PlayerCar);
        Assert.True(gm.RainandSnow[1].activeSelf);
        Assert.Equal(gm.directionalLightcolors[0], gm.directionalLight.GetComponent<Light>().color);
        Assert.Equal(190, gm.PlayerCar.GetComponent<RCC_CarControllerV3>().maxspeed);
    }

    [Fact]
    public void Health_SmokeUnder045_WreckAt01OnceAScene()
    {
        GameManager gm = Level(1);
        // Two enemy hits leave 0.5 and no smoke; the third leaves 0.25, under 0.45, and starts it;
        // the fourth leaves 0 and adds the wreck effect and the reward offer.
        Run("trigger enter PlayerCar1 Enemy", "trigger enter PlayerCar1 Enemy");
        Assert.False(gm.SmokeAndFire[0].activeSelf);
        Run("trigger enter PlayerCar1 Enemy");
        Assert.True(gm.SmokeAndFire[0].activeSelf);
        Run("trigger enter PlayerCar1 Enemy");
        Assert.True(gm.SmokeAndFire[1].activeSelf && gm.RewardAdPanel.activeSelf);
        Run("tap GameManager.WatchRewardAd", "wait 0.1");
        Assert.False(gm.SmokeAndFire[0].activeSelf || gm.SmokeAndFire[1].activeSelf);
        // After the revive four more hits, which bring health back to 0, must not reopen the offer
        // or stop time; only the fifth does.
        for (int hit = 0; hit < 4; hit++)
        {
            Run("trigger enter PlayerCar1 Enemy");
        }
        Assert.False(gm.RewardAdPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Run("trigger enter PlayerCar1 Enemy");
        Assert.True(gm.RewardAdPanel.activeSelf);
        // Once RewardWacthed is 2, the open offer gives way to LevelFail within 0.1 seconds.
        PlayerPrefs.SetInt("RewardWacthed", 2);
        Run("wait 0.1");
        Assert.True(gm.LevelFail.activeSelf && !gm.RewardAdPanel.activeSelf);
    }

    [Fact]
    public void Traffic_EachPieceGetsTheNextBlockOnItsOwnWaypoints()
    {
        GameManager gm = Level(1);
        for (int piece = 1; piece <= 4; piece++)
        {
            Run("drive");
            // The fourth drive brings the final piece, which adds no traffic, so the count stays
            // at 9.
            int placed = System.Math.Min(piece, 3) * 3;
            Assert.Equal(placed, gm.Car.FindAll(c => c.activeSelf).Count);
            Assert.Equal(placed, gm.Car2.FindAll(c => c.activeSelf).Count);
        }
        for (int i = 0; i < 9; i++)
        {
            // Car i stands at 100 × (i/3 + 1) + 20 + 20 × (i mod 3), with i/3 rounded down: car 0
            // at 120, car 4 at 240, car 8 at 360, three to a piece, 20 apart.
            Assert.Equal(100 * (i / 3 + 1) + 20 + 20 * (i % 3), gm.Car[i].transform.position.z);
            Assert.Equal(-3, gm.Car2[i].transform.position.x);
            // Car2 entries sit at x -3 and start on path point i mod 3; every car uses the
            // Waypoints Container1 group.
            Assert.Equal(i % 3, gm.Car2[i].GetComponent<AICarScript>().currentPathobj);
            Assert.Equal("Waypoints Container1", gm.Car[i].GetComponent<AICarScript>().PathGroup.name);
        }
    }

    [Fact]
    public void Road_RampsAndPowerUpsAtPowerControllerCounts_FinalAfterTheLevelsLength()
    {
        GameManager gm = Level(3);
        Assert.Equal(5, gm.EnviornmetToGenerateInScene);
        var ramps = new bool[5];
        for (int piece = 0; piece < 5; piece++)
        {
            Run("drive");
            Assert.NotSame(gm.CollectingEnviornment, gm.Enviornment);
            // A piece counts as a ramp piece when both of its first two children are active; only
            // the second and fourth are.
            ramps[piece] = gm.Enviornment.transform.GetChild(0).gameObject.activeSelf && gm.Enviornment.transform.GetChild(1).gameObject.activeSelf;
        }
        Assert.Equal(new[] { false, true, false, true, false }, ramps);
        Run("drive");
        Assert.Same(gm.CollectingEnviornment, gm.Enviornment);
        // The sixth drive lays the final piece at z 600, six pieces of 100 ahead; the seventh
        // completes the level.
        Assert.Equal(600, gm.Enviornment.transform.position.z);
        Run("drive");
        Assert.Equal(1, PlayerPrefs.GetInt("Lev3"));
        // Level 3 earns the first award but opens no tier, so ModeUnlockMsg[0] stays hidden.
        Assert.True(gm.Achievement[0].activeSelf && !gm.ModeUnlockMsg[0].activeSelf);
    }

    [Fact]
    public void StuntCameras_EachShowsItsCameraAndRestoresTime()
    {
        GameManager gm = Level(1);
        string[] cameras = { "StuntCamera", "StuntCamera2", "StuntCamera3", "StuntCamera4", "StuntCam", "StuntCamera5" };
        float[] scales = { 1, 0.3f, 0.3f, 0.3f, 0.1f, 0.2f };
        for (int i = 0; i < 6; i++)
        {
            // StuntWall without a number pairs with StuntCamera, StuntWall5 with StuntCam and
            // StuntWall6 with StuntCamera5; the first keeps time at 1, the others slow it to 0.3,
            // 0.1 or 0.2.
            Run("trigger enter PlayerCar1 StuntWall" + (i == 0 ? "" : (i + 1).ToString()));
            Assert.Equal(scales[i], Time.timeScale);
            Assert.False(gm.PlayerCarCamera.activeSelf);
            Assert.True(Find(cameras[i]).GetComponent<Camera>().enabled);
            // 15.1 seconds is enough for each wall to hand back the player camera and normal time.
            Run("wait 15.1");
            Assert.Equal(1, Time.timeScale);
            Assert.True(gm.PlayerCarCamera.activeSelf);
            Assert.False(Find(cameras[i]) != null && Find(cameras[i]).GetComponent<Camera>().enabled);
        }
    }

    [Fact]
    public void Respawn_LiftsOnceEveryTwoSeconds()
    {
        GameManager gm = Level(1);
        // A second tap right after the first is ignored, so the car stays at height 4.
        Run("tap GameManager.RespawnCar", "tap GameManager.RespawnCar");
        Assert.Equal(4, gm.PlayerCar.transform.position.y);
        Run("wait 2", "tap GameManager.RespawnCar");
        // After 2 seconds the next tap is taken, lifting the car from height 4 to 7 and leaving it
        // at z 4.
        Assert.Equal(7, gm.PlayerCar.transform.position.y);
        Assert.Equal(4, gm.PlayerCar.transform.position.z);
    }

    [Fact]
    public void WrongWay_ShowsFrom110To200Degrees()
    {
        GameManager gm = Level(1);
        foreach (int heading in new[] { 109, 110, 200, 201 })
        {
            Run("set PlayerCar1 Transform.eulerAngles 0," + heading + ",0");
            // Both bounds are inclusive: 110 and 200 show the warning, 109 and 201 do not.
            Assert.Equal(heading == 110 || heading == 200, gm.WrongWay.activeSelf);
        }
        Assert.Equal("Wrong Way", gm.WrongWay.GetComponent<Text>().text);
    }

    [Fact]
    public void LanguageFlag_0IsChineseForEveryChineseVariant_1IsTheDefault()
    {
        Begin(language: "ChineseTraditional");
        // Traditional Chinese is treated as Chinese too.
        Run("wait 2.2", "tap LevelSelector.Level1", "wait 0.1");
        Assert.NotNull(Find("LoadingInfoTextChinese"));
        Begin(language: "Unknown");
        Run("wait 2.2");
        // An unknown language falls back to flag 1 and the default texts.
        Assert.Equal(1, PlayerPrefs.GetInt("Chineese"));
        Run("tap LevelSelector.Level1", "wait 0.1");
        Assert.NotNull(Find("LoadingInfoText"));
        Assert.Null(Find("LoadingInfoTextChinese"));
    }
}

public class ServiceRuleTests
{
    [Fact]
    public void SignIn_OnceARun_OnIOSThroughGameCenter()
    {
        Begin();
        Run("wait 2.2", "tap LevelSelector.Level1", "wait 0.1", "tap GameManager.MainMenu", "wait 0.1");
        // One run signs in only once, even after returning to the menu from a level.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output.ToString(), "signed in"));
        Begin("IPhonePlayer");
        PlayerPrefs.SetInt("Money", 600);
        // On IPhonePlayer the services go through Game Center under a different board id, and
        // nothing mentions Play Games.
        Run("wait 6.2", "tap MainMenu.ShowLeaderBoardBtn_Click");
        Assert.DoesNotContain("Play Games", Output.ToString());
        Assert.Contains("[Game Center] score 600 reported to YOUR_LEADERBOARD_ID", Output.ToString());
        Assert.Contains("[Game Center] leaderboards:", Output.ToString());
    }

    [Fact]
    public void Ads_NoCompletionOrFailAdOnLevel1()
    {
        GameManager gm = Level(1);
        gm.ShowLevelFail();
        Run("wait 0.1");
        // Failing level 1 prints no fail ad.
        Assert.DoesNotContain("LevelFailedAdCallDB", Output.ToString());
        Run("drive", "drive", "drive", "drive", "drive");
        Assert.True(gm.LevelCompleteUI.activeSelf);
        // Completing level 1 prints no completion ad either; level 2, completed with the same five
        // drives, does.
        Assert.DoesNotContain("LevelCompleteAdCallDB", Output.ToString());
        Level(2);
        Run("drive", "drive", "drive", "drive", "drive");
        Assert.Contains("interstitial shown for LevelCompleteAdCallDB", Output.ToString());
    }
}
