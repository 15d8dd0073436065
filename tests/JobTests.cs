/*
 * Drives the game's scenes through the GameTest helpers, one test per job. Each job is checked by
 * the scene name, active objects, static fields, PlayerPrefs, the time scale and the lines the ad
 * and URL calls print. Most tests start a scene with Engine.Load or Play, feed input through Do as
 * text commands (wait, click, key, enter), then assert on the result. Printed() is read both to
 * assert and, with its result dropped, to leave only the output of the next steps in view. Ready
 * sets which of Unity Ads, Heyzap and AdMob report an ad as ready, in that order.
 */
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the game (../shared/JOBS.md), in its order.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void LoadingScreenOpensTheMenuAfterFiveSeconds()
    {
        Engine.Load("Loading");
        Assert.Contains("StartApp splash", Printed());
        // The menu must not open at 4.9 seconds but must at 5.0, so the two waits bracket the
        // five-second switch and a one-frame slip either way fails.
        Do("wait 4.9");
        Assert.Equal("Loading", Engine.sceneName);
        Do("wait 0.1");
        Assert.Equal("MainMenu", Engine.sceneName);
    }

    [Fact]
    public void MainMenuUnlocksLevelsUpToTheSavedOne()
    {
        // A saved LevelNumber of 3 must unlock LVL1 to LVL4, one past the saved value, while LVL5
        // to LVL20 stay locked.
        PlayerPrefs.SetInt("LevelNumber", 3);
        Engine.Load("MainMenu");
        Assert.Contains("AdMob banner Banner at TOP_", Printed());
        for (int i = 1; i <= 20; i++)
        {
            Assert.Equal(i <= 4, Obj("LVL" + i).GetComponent<Button>().interactable);
        }
        // With every network set not ready, one 0.02 s menu frame must be enough for an AdMob
        // interstitial to be ready again.
        NoAdsReady();
        Do("wait 0.02");
        Assert.True(Admob.Instance().isInterstitialReady());
        // Escape on the main menu quits, seen through Engine.quit.
        Do("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ModeAndTimeOfDayOpenScene1()
    {
        Engine.Load("MainMenu");
        // The splash object is held from the menu so its state can still be checked after the load
        // into Scene1.
        var splash = Obj("LoadingSplash");
        Do("click MainMenu.FreeRoam");
        // The result is dropped so the asserts below see only what the time-of-day click prints.
        Printed();
        Do("click MainMenu.NightTime");
        string printed = Printed();
        Assert.True(splash.activeSelf);
        Assert.Contains("AdMob interstitial", printed);
        // Each menu action gets its own medium-rectangle position: TOP_CENTER for the time-of-day
        // choice, TOP_RIGHT for a level button below.
        Assert.Contains("AdMob banner MediumRectangle at TOP_CENTER", printed);
        Assert.Equal("Scene1", Engine.sceneName);
        // Both choices are kept in static fields that outlast the load into Scene1.
        Assert.True(MainMenu.freeRoamClicked && MainMenu.nightTimeClicked);
    }

    [Fact]
    public void ChosenLevelIsTheOneScene1Plays()
    {
        Engine.Load("MainMenu");
        Printed();
        Do("click MainMenu.LVL7");
        string printed = Printed();
        Assert.Contains("AdMob interstitial", printed);
        Assert.Contains("AdMob banner MediumRectangle at TOP_RIGHT", printed);
        Do("click MainMenu.MissionMode", "click MainMenu.DayTime");
        // Button names are 1-based while the level number is 0-based: LVL7 gives levelNumber 6 and
        // activates Checkpoint7.
        Assert.Equal(6, MissionGamePlay.levelNumber);
        Assert.True(Active("Checkpoint7"));
    }

    [Fact]
    public void MoreGamesAndRatingOpenTheStore()
    {
        Engine.Load("MainMenu");
        Printed();
        Do("click MainMenu.More", "click MainMenu.RateUs");
        // Both store pages open in click order and nothing else is printed between them.
        Assert.Equal("Opened URL https://play.google.com/store/search?q=sampledeveloper&hl=en\n"
            + "Opened URL https://play.google.com/store/apps/details?id=com.example.racingapp&hl=en\n", Printed());
    }

    [Fact]
    public void PlayHidesTheSettingsButton()
    {
        Engine.Load("MainMenu");
        Do("click MainMenu.play");
        Assert.False(Active("SettingButton"));
    }

    [Fact]
    public void GarageUnlocksABrowsedCarByAnAd()
    {
        Engine.Load("MainMenu");
        Do("click MainMenu.Garage");
        Assert.Equal("Garage", Engine.sceneName);
        Assert.True(Active("Car1"));
        // Car2 starts locked: the select button is disabled, the lock texts and its ad button
        // show, and the chosen car stays Car1 until the ad runs.
        Do("click SelectCar.Next");
        Assert.True(Active("Car2") && !Active("Car1") && !Active("Car3"));
        Assert.False(Obj("SelectButton").GetComponent<Button>().interactable);
        Assert.True(Active("LockedText") && Active("AdditionalText") && Active("BtnAdCar2"));
        Assert.Equal("Car1", CarSelected.carSelected);
        Printed();
        // Car2's ad plays a Unity Ads video, then enables the select button, hides the lock texts
        // and makes Car2 the chosen car.
        Do("click SelectCar.AddForCar2Viewed");
        Assert.Contains("Unity Ads video", Printed());
        Assert.True(Obj("SelectButton").GetComponent<Button>().interactable);
        Assert.False(Active("LockedText") || Active("AdditionalText"));
        Assert.Equal("Car2", CarSelected.carSelected);
        Do("click GotoHome.Home");
        // Home from the garage goes through the Loading scene rather than straight to the menu.
        Assert.Equal("Loading", Engine.sceneName);
    }

    [Fact]
    public void Scene1ShowsOnlyTheChosenCar()
    {
        // Car3 maps to the third rover, Rover2, and its camera rcccam3; the other rovers and
        // cameras stay inactive and the dashboard binds to Rover2's controller.
        CarSelected.carSelected = "Car3";
        Play("FreeRoam", 1, "DayTime");
        Assert.True(Active("Rover2") && Active("rcccam3"));
        Assert.False(Active("Rover") || Active("Rover1") || Active("rcccam1") || Active("rcccam2"));
        Assert.Same(Obj("Rover2").GetComponent<RCC_CarControllerV3>(),
            Obj("Canvas").GetComponent<RCC_DashboardInputs>().currentCarController);
        Assert.False(Active("LoadingSplash"));
    }

    [Fact]
    public void DayAndNightSetTheLookAndModesTheLayout()
    {
        Play("FreeRoam", 1, "DayTime");
        Assert.Equal("DaySkybox", RenderSettings.skybox.name);
        // The light groups are named the other way round from the time: day turns all twelve
        // DayLight objects off and NightLight1 on, night the reverse.
        Assert.All(Enumerable.Range(1, 12), i => Assert.False(Active("DayLight" + i)));
        Assert.True(Active("NightLight1") && Active("LightButton") && Active("JumpPoints"));
        Assert.False(Active("LogicMission") || Active("Arrow1") || Active("Arrow2") || Active("Arrow3"));

        // Cleared so the night value checked below must come from the night setup rather than from
        // an earlier run.
        RenderSettings.ambientSkyColor = default;
        Play("MissionMode", 1, "NightTime");
        Assert.Equal("NightSkybox", RenderSettings.skybox.name);
        Assert.Equal(0.2f, Obj("Directional light").GetComponent<Light>().intensity);
        Assert.Equal(0.1470588f, RenderSettings.ambientSkyColor.g);
        Assert.All(Enumerable.Range(1, 12), i => Assert.False(Active("NightLight" + i)));
        // Mission mode shows the mission logic and arrows and hides the light button and jump
        // points; free roam does the opposite.
        Assert.True(Active("DayLight1") && Active("LogicMission") && Active("Arrow1"));
        Assert.False(Active("LightButton") || Active("JumpPoints"));
    }

    [Fact]
    public void MissionLeadsToItsCheckpointAndOnToTheNext()
    {
        // Saved level 1 with level 2 played (button index 1) lets NextMission raise the saved
        // level to 2.
        PlayerPrefs.SetInt("LevelNumber", 1);
        Play("MissionMode", 2, "DayTime");
        Assert.True(Active("Checkpoint2"));
        // The halo marks the target checkpoint, and the rover starts at rest on the previous one.
        Assert.Equal(Obj("Checkpoint2").transform.position, Obj("HaloPoint").transform.position);
        Assert.Equal(Obj("Checkpoint1").transform.position, Obj("Rover").transform.position);
        Assert.Equal(Vector3.zero, Obj("Rover").GetComponent<Rigidbody>().velocity);
        Do("wait 1");
        // Level 2's limit is 50 s; one 0.02 s frame on load plus the one-second wait leaves 48.98.
        Assert.Equal("Remaining Time : 48.98", Text("FinishTimeText"));
        // Only the rover entering the checkpoint completes the mission; Water entering it does
        // not.
        Do("enter Water Checkpoint2");
        Assert.False(Active("MissionPanel"));
        Do("enter Rover Checkpoint2");
        Assert.True(Active("MissionPanel"));
        // The mission panel freezes time; NextMission reloads Scene1 on Checkpoint3 with time back
        // at 1.
        Assert.Equal(0, Time.timeScale);
        Do("click MissionGamePlay.NextMission");
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal("Scene1", Engine.sceneName);
        Assert.True(Active("Checkpoint3"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PointerFacesTheHaloEveryFrame()
    {
        Play("MissionMode", 3, "DayTime");
        var arrow = Obj("Arrow1").transform;
        var halo = Obj("HaloPoint").transform;
        // The arrow's forward must equal the unit vector to the halo right after load and again
        // one frame after the arrow moves to (200, 0, -30).
        Assert.Equal((halo.position - arrow.position).normalized, arrow.forward);
        arrow.position = new Vector3(200, 0, -30);
        Do("wait 0.02");
        Assert.Equal((halo.position - arrow.position).normalized, arrow.forward);
    }

    [Fact]
    public void JumpPointSendsTheRoverToASpawnPointAtRest()
    {
        Play("FreeRoam", 1, "DayTime");
        var rover = Obj("Rover");
        var body = rover.GetComponent<Rigidbody>();
        // Both velocities are made nonzero so the asserts below prove the jump resets them.
        body.velocity = body.angularVelocity = new Vector3(3, 0, 4);
        Do("enter Rover JumpPoints");
        // The rover must land exactly on one of the twelve spawn points; which one is not checked.
        Assert.Contains(Enumerable.Range(1, 12), i => Obj("SpawnPoint" + i).transform.position == rover.transform.position);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(Vector3.zero, body.angularVelocity);
    }

    [Fact]
    public void WaterOpensTheFailPanelOtherTriggersDoNothing()
    {
        Play("FreeRoam", 1, "DayTime");
        // Only Heyzap is ready, so the water fail must print a Heyzap interstitial and nothing
        // else.
        Ready(false, true, false);
        Do("enter Rover JumpPoints");
        Assert.False(Active("FailPanel"));
        Assert.Equal(1, Time.timeScale);
        Do("enter Rover Water");
        Assert.True(Active("FailPanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Heyzap interstitial\n", Printed());
    }

    [Fact]
    public void LevelTimerFailsAtFiveSecondsAndShowsAnAdPastZero()
    {
        Play("FreeRoam", 1, "DayTime");
        // The level timer starts at 64.98 s, shown as 1:4 in minutes and whole seconds.
        Assert.Equal(64.98f, LevelTimer.startTime, 3);
        Assert.Equal("1:4", Text("TimerText"));
        // After 59.9 s, 5.08 s remain and the panel stays closed; the next 0.1 s brings it to
        // 4.98, under five, which opens the lose panel, stops time and shows 0:4.
        Do("wait 59.9");
        Assert.False(Active("LoosePanel"));
        Do("wait 0.1");
        Assert.True(Active("LoosePanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("0:4", Text("TimerText"));
        Ready(false, false, false);
        // With no network ready, resuming and waiting 5 s runs the timer past zero; that prints a
        // BOTTOM_RIGHT banner and exactly one StartApp interstitial, a network Ready does not
        // control.
        Do("click GotoHome.Resume", "wait 5");
        string printed = Printed();
        Assert.Contains("AdMob banner MediumRectangle at BOTTOM_RIGHT", printed);
        Assert.Single(printed.Split('\n'), line => line == "StartApp interstitial");
    }

    [Fact]
    public void CameraSwitchesToTheChosenCarsOwnAndBack()
    {
        // Reset because the flag is static and an earlier test may have left the camera switched.
        ChangeCamera.cameraChanged = false;
        CarSelected.carSelected = "Car2";
        Play("FreeRoam", 1, "DayTime");
        string[] meshes = { "car2Mesh1Wheel", "car2Mesh2", "car2Mesh3", "car2FL", "car2FR", "car2RL", "car2RR" };
        Do("click ChangeCamera.ChangeCam");
        // The first press shows the car's own cam2, hides rcccam2 and turns off Car2's body and
        // wheel renderers while car1Mesh stays drawn; the second press undoes all of it.
        Assert.True(Active("cam2"));
        Assert.False(Active("rcccam2"));
        Assert.All(meshes, m => Assert.False(Obj(m).GetComponent<MeshRenderer>().enabled));
        Assert.True(Obj("car1Mesh").GetComponent<MeshRenderer>().enabled);
        Do("click ChangeCamera.ChangeCam");
        Assert.False(Active("cam2"));
        Assert.True(Active("rcccam2"));
        Assert.All(meshes, m => Assert.True(Obj(m).GetComponent<MeshRenderer>().enabled));
    }

    [Fact]
    public void SteeringSettingsAreSavedAndReadBack()
    {
        Play("FreeRoam", 1, "DayTime");
        // Each steering button stores its mode under key t (wheel 2, tilt 1, directional 3), sets
        // the matching RCC flags, closes the panel and restores time scale 1.
        foreach (var (button, mode, wheel, tilt) in new[] { ("steeringbutton", 2, true, false), ("tiltbutton", 1, false, true), ("directional", 3, false, false) })
        {
            Do("click SettingScript.setting");
            Assert.True(Active("SettingPanel"));
            Assert.Equal(0, Time.timeScale);
            Do("click SettingScript." + button);
            Assert.Equal(mode, PlayerPrefs.GetInt("t"));
            Assert.Equal(wheel, RCC_Settings.Instance.useSteeringWheelForSteering);
            Assert.Equal(tilt, RCC_Settings.Instance.useAccelerometerForSteering);
            Assert.False(Active("SettingPanel"));
            Assert.Equal(1, Time.timeScale);
        }
        PlayerPrefs.SetInt("t", 1);
        // All three flags start true so the reload must clear steering and button from saved mode
        // 1, not just leave them.
        SettingScript.tilt = SettingScript.steering = SettingScript.button = true;
        Play("FreeRoam", 1, "DayTime");
        Assert.True(SettingScript.tilt);
        Assert.False(SettingScript.steering || SettingScript.button);
    }

    [Fact]
    public void PauseResumeAndHome()
    {
        Assert.Contains("AdMob banner Banner at TOP_CENTER", Play("FreeRoam", 1, "DayTime"));
        // Only AdMob is ready, so pausing can show only the AdMob interstitial.
        Ready(false, false, true);
        // The pause button's own wiring opens the panel beside PauseAds.
        Obj("PausePanel").SetActive(true);
        Do("click BackButton.PauseAds");
        string printed = Printed();
        Assert.Contains("AdMob banner MediumRectangle at BOTTOM_RIGHT", printed);
        Assert.Contains("AdMob interstitial", printed);
        Assert.Equal(0, Time.timeScale);
        Do("click GotoHome.Resume");
        Assert.False(Active("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        // Home from the pause panel must restore time scale 1 on its way to Loading.
        Do("click BackButton.PauseAds", "click GotoHome.Home");
        Assert.Equal("Loading", Engine.sceneName);
        Assert.Equal(1, Time.timeScale);

        Play("FreeRoam", 1, "DayTime");
        // PauseMenu.GotoHome is a second home path with the same result.
        Do("click BackButton.PauseAds", "click PauseMenu.GotoHome");
        Assert.Equal("Loading", Engine.sceneName);
        Assert.Equal(1, Time.timeScale);

        // The complete panel keeps the time scale at 0 every frame; Loading restores it.
        Play("MissionMode", 1, "DayTime");
        // The five seconds are the Loading delay, so ending on MainMenu shows time ran again after
        // the complete panel.
        Do("enter Rover Checkpoint1", "click GotoHome.Home", "wait 5");
        Assert.Equal("MainMenu", Engine.sceneName);
    }

    [Fact]
    public void LevelEndPanelsShowABannerAndAnInterstitial()
    {
        Play("MissionMode", 1, "DayTime");
        // Set so the panel's handler may show its ad whatever the static flag held from earlier
        // tests.
        LevelCompleteAds.once = true;
        Ready(true, true, false);
        Do("enter Rover Checkpoint1");
        // Win takes the Unity Ads video, the panel the next ready network.
        Assert.Equal("AdMob banner MediumRectangle at BOTTOM_RIGHT (defaultBanner)\nUnity Ads video\nHeyzap interstitial\n", Printed());

        Play("MissionMode", 1, "DayTime");
        LevelFailAds.once = true;
        // Heyzap and AdMob are ready, and the fail prints their interstitials in that order after
        // the banner.
        Ready(false, true, true);
        // Mission 1's 45 s limit runs out, which opens the lose panel.
        Do("wait 45");
        Assert.True(Active("LoosePanel"));
        Assert.Equal("AdMob banner MediumRectangle at BOTTOM_RIGHT (defaultBanner)\nHeyzap interstitial\nAdMob interstitial\n", Printed());
    }

    [Fact]
    public void AdNetworksStartAndEachShowsItsAd()
    {
        NoAdsReady();
        Engine.Load("MainMenu");
        Assert.Contains("AdMob banner Banner at TOP_CENTER", Printed());
        // Loading the menu with nothing ready must leave all three networks ready.
        Assert.True(Advertisement.IsReady() && HZInterstitialAd.IsAvailable() && Admob.Instance().isInterstitialReady());
        // Each AdsScript button shows its own network's ad, printed in click order.
        Do("click AdsScript.AdmobInter", "click AdsScript.Unity", "click AdsScript.Heyzap", "click AdsScript.StartApp", "click AdsScript.Applovin");
        Assert.Equal("AdMob interstitial\nUnity Ads video\nHeyzap interstitial\nStartApp interstitial\nAppLovin interstitial\n", Printed());
    }
}
