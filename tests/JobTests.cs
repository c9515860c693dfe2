/*
 * Each test opens the scenes through Play's Start, either in the first scene or in a named one,
 * and feeds player commands written the way Command reads them. It then checks the open scene,
 * object states, static fields, PlayerPrefs and the text of what Start returns. Statics such as
 * Time.timeScale, LevelSelection.TruckLevels and RCC_Settings outlive scene loads, so a test sets
 * the ones it relies on before loading a level.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test a job of ../shared/JOBS.md, run through the start's scenes.
/// </summary>
public class JobTests
{
    [Fact]
    public void Splash_ResetsTimeAsksForAdsAfter2SecondsAndOpensMenuAfter7()
    {
        var console = Start();
        // Frame scales each frame by timeScale, so at 0 no time would pass; the waits below reach
        // their marks only because the scene sets it back to 1.
        Time.timeScale = 0;
        // As Command runs it, this is 114 frames plus the command's own frame: 115 frames, about
        // 1.92 s, which is short of 2.
        Do("wait 1.9");
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("ADManager", console.ToString());
        // Another 13 frames bring the total to 128, about 2.13 s.
        Do("wait 0.2");
        foreach (var call in new[] { "ShowBanner(1)", "ShowNativeBanner_Small(280, 80, 3, Small)", "ShowNativeBanner_Large(300, 250, 7, Large)", "ShowNativeBanner_Large2(300, 250, 9, Large2)", "ShowInterstitial()" })
            Assert.Contains("ADManager." + call, console.ToString());
        // 289 more frames make 417, or 6.95 s, so Loading is still open; the next 13 make 430, or
        // 7.17 s.
        Do("wait 4.8");
        Assert.Equal("Loading", Scene);
        Do("wait 0.2");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void Menu_ButtonsSwapPanelsAndYesQuits()
    {
        var console = Start("Menu");
        Do("click Menu play");
        Assert.True(On("ControlPanel"));
        Assert.False(On("Buttons"));
        Do("click Menu back");
        Assert.True(On("Buttons"));
        Assert.False(On("ControlPanel"));
        Assert.Contains("ADManager.BackPress()", console.ToString());
        Do("click Menu exited");
        Assert.True(On("ExitPanel"));
        Assert.False(On("Buttons"));
        Assert.Contains("ADManager.Paused()", console.ToString());
        Do("click Menu no");
        Assert.False(On("ExitPanel"));
        Assert.True(On("Buttons"));
        Do("click Menu more", "click Menu rate");
        // Both "more" and "rate" open a store link, hence the count of two.
        Assert.Equal(2, Count(console, "Application.OpenURL(https://play.google.com/store/"));
        Do("click Menu yes");
        Assert.True(UnityEngine.SceneManagement.SceneManager.quit);
    }

    [Fact]
    public void Menu_OpensOnTheControlPanelOnceAfterTruckSelectionBack()
    {
        Start("Truck Selection");
        Do("click MoveAround back");
        Assert.Equal("Menu", Scene);
        // Scenes builds ControlPanel hidden, so seeing it here comes from the Menu script; the
        // second load checks that this happens only once.
        Assert.True(On("ControlPanel"));
        Assert.False(On("Buttons"));
        Do("load Menu");
        Assert.False(On("ControlPanel"));
        Assert.True(On("Buttons"));
    }

    [Fact]
    public void SteeringChoice_IsStoredAndSetsTheControllerInTheLevel()
    {
        Start("Menu");
        Do("click Menu steeringControl");
        Assert.Equal("Truck Selection", Scene);
        Assert.Equal("Steering", PlayerPrefs.GetString("Control"));
        // The flag is set to true first, so the false below shows that the level changed it, not a
        // default value.
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        Do("load Green");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void TruckChoice_MovesTheCameraAndArrowsAndColoursTheTruck()
    {
        Start("Truck Selection");
        Do("click MoveAround CounterRight");
        // MoveAround.Counter is static, so it keeps its value across scene loads within the run.
        Assert.Equal(1, MoveAround.Counter);
        // One frame at cameraSpeed 10 covers 10 / 60 ≈ 0.167 of the 10 units to Spot2.
        Assert.Equal(10 / 60f, Obj("MoveAround").transform.position.x, 3);
        Assert.True(On("LeftArrow"));
        Assert.True(On("RightArrow"));
        // 3 s, or 181 frames, is enough to cover the 20 units at 10 per second, so the camera
        // rests on Spot3.
        Do("click MoveAround CounterRight", "wait 3");
        Assert.Equal("(20, 3, -10)", Obj("MoveAround").transform.position.ToString());
        Assert.False(On("RightArrow"));
        Do("click MoveAround Select");
        Assert.Equal("Levels", Scene);
        Do("load Green");
        // Color3 is the third texture that CarColors makes.
        Assert.Equal("Color3", Obj("TruckBody").GetComponent<Renderer>().materials[0].mainTexture.name);
    }

    [Fact]
    public void LevelChoice_HidesFinishedLocksAndLoadsTheLevelAfter5Seconds()
    {
        var console = Start();
        PlayerPrefs.SetInt("lv1", 1);
        PlayerPrefs.SetInt("lv3", 1);
        Do("load Levels");
        // With lv1 and lv3 stored, object 3 shows while objects 2 and 4 stay hidden.
        Assert.False(On("2"));
        Assert.True(On("3"));
        Assert.False(On("4"));
        Do("click LevelSelection lv5");
        Assert.True(On("LoadingScreen"));
        Assert.Contains("ADManager.ShowInterstitial()", console.ToString());
        // The click's own frame plus 295 make 296 frames, 4.93 s after the click; 13 more make 309
        // frames, 5.15 s.
        Do("wait 4.9");
        Assert.Equal("Levels", Scene);
        Do("wait 0.2");
        Assert.Equal("Green", Scene);
        Assert.Equal(5, LevelSelection.TruckLevels);
        Do("load Levels", "click LevelSelection back");
        Assert.Equal("Truck Selection", Scene);
    }

    [Fact]
    public void LevelLayout_PlacesTheTruckAndPicksSkyRouteCargoAndMission()
    {
        Start();
        // The static level is set before loading, so Green lays out level 4.
        LevelSelection.TruckLevels = 4;
        Do("load Green");
        Assert.Equal("(1137, 138.76, 947)", Obj("Truck").transform.position.ToString());
        // Quaternion.Euler brings the heading into the range 0 to 360, so it reads 354.
        Assert.Equal(354, Obj("Truck").transform.rotation.eulerAngles.y);
        Assert.Equal("Skybox4", RenderSettings.skybox.name);
        Assert.True(On("lv4"));
        Assert.True(On("bhosa"));
        Assert.Equal("Mission 4", Obj("MissionText").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void Delivering_FreezesTheTruckThenShowsTheCompletePanelAndSaves()
    {
        var console = Start();
        LevelSelection.TruckLevels = 2;
        Do("load Green", "enter DropPoint");
        Assert.True(Obj("Truck").GetComponent<Rigidbody>().isKinematic);
        Assert.False(On("RCCButtons") || On("MyButton") || On("MapData"));
        Assert.True(On("BlackImgWait"));
        // This runs 205 frames, 3.42 s after the entry's own frame; the next two waits bring the
        // total to 279 frames, 4.65 s, so the panel appears between the two checks.
        Do("wait 3.4");
        Assert.False(On("CompletePanel"));
        Do("wait 0.2", "wait 1");
        Assert.True(On("CompletePanel"));
        Assert.False(On("BlackImgWait"));
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal(1, Count(console, "ADManager.ShowNativeBanner_Large("));
        // The file is read directly, so the save must have reached disk, not just the loaded
        // values.
        Assert.Contains("lv2=1", System.IO.File.ReadAllText(PlayerPrefs.path));
    }

    [Fact]
    public void SackLoading_CountsEachSackOntoTheTruckAndTheTenthCompletes()
    {
        Start();
        LevelSelection.TruckLevels = 6;
        Do("load Green");
        for (int sack = 1; sack <= 9; sack++)
        {
            Do("enter Sack" + sack);
            // Destroy takes effect at the end of the frame, so each sack is gone once its command
            // returns.
            Assert.DoesNotContain(UnityEngine.SceneManagement.SceneManager.objects, o => o.name == "Sack" + sack);
            Assert.True(On("TruckSack" + sack));
        }
        Assert.False(On("TruckSack10") || On("BlackImgWait"));
        Do("enter Sack10");
        Assert.True(On("TruckSack10"));
        Assert.True(On("BlackImgWait"));
        // This runs 217 frames, 3.62 s after the tenth sack.
        Do("wait 3.6");
        Assert.True(On("CompletePanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("lv6"));
    }

    /// <summary>
    /// Water is a trigger that the truck enters; Luggage gets a collision whose object is Road, the
    /// first layer-9 object.
    /// </summary>
    [Theory]
    [InlineData("enter Water")]
    [InlineData("hit Luggage")]
    public void Losing_ShowsTheFailPanelAndSavesNothing(string contact)
    {
        Start();
        LevelSelection.TruckLevels = 1;
        Do("load Green", contact);
        Assert.True(Obj("Truck").GetComponent<Rigidbody>().isKinematic);
        Assert.True(On("BlackImgWait"));
        Do("wait 3.6");
        Assert.True(On("FailPanel"));
        Assert.False(On("CompletePanel"));
        Assert.Equal(0.01f, Time.timeScale);
        // GetInt gives 0 for a key that was never stored.
        Assert.Equal(0, PlayerPrefs.GetInt("lv1"));
    }

    [Fact]
    public void LevelButtons_PauseResumeOkCamerasHornAndMusic()
    {
        var console = Start("Green");
        // Method names such as pasue are clicked as the script spells them.
        Do("click GameManger pasue");
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(On("PausePanel"));
        Assert.False(On("MyButton") || On("RCCButtons") || On("MapData"));
        Assert.Contains("ADManager.Failed()", console.ToString());
        Do("click GameManger resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(On("PausePanel"));
        Assert.True(On("MyButton") && On("RCCButtons") && On("MapData"));
        Do("click GameManger ok", "click GameManger camSecond", "click GameManger musicOnOff", "click GameManger more");
        Assert.False(On("InfoScreen"));
        Assert.True(On("SecondCam") && On("Gaana"));
        Assert.False(On("RCCCam") || On("BgMusic"));
        Assert.Contains("Application.OpenURL(", console.ToString());
        Do("click GameManger camSecond", "click GameManger musicOnOff");
        Assert.True(On("RCCCam") && On("BgMusic"));
        Assert.False(On("SecondCam") || On("Gaana"));
        // The click's frame plus 175 make 176 frames, 2.93 s, and the horn still sounds; 7 more
        // make 183 frames, 3.05 s, and it is off.
        Do("click GameManger horn", "wait 2.9");
        Assert.True(On("TruckHorn"));
        Do("wait 0.1");
        Assert.False(On("TruckHorn"));
    }

    [Fact]
    public void LevelButtons_RestartNextAndHome()
    {
        var console = Start("Green");
        var truck = Obj("Truck");
        Do("click GameManger pasue", "click GameManger restart");
        Assert.Equal("Green", Scene);
        // A different Truck object shows that restart rebuilt the scene.
        Assert.NotSame(truck, Obj("Truck"));
        Assert.Equal(1, Time.timeScale);
        Do("click GameManger pasue", "click GameManger next");
        Assert.Equal("Levels", Scene);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("ADManager.ShowNativeBanner_Small2(280, 80, 9, Small2)", console.ToString());
        Do("load Green", "click GameManger home");
        // Home leads to Loading, build index 0.
        Assert.Equal("Loading", Scene);
    }

    [Fact]
    public void Hints_ShowInsideTheZoneAndTheMarkerFollowsTheTruck()
    {
        Start();
        LevelSelection.TruckLevels = 5;
        Do("load Green", "enter HintZone");
        Assert.True(On("HintImage"));
        Do("exit HintZone");
        Assert.False(On("HintImage"));
        Assert.Equal("(1240, 60, 1118)", Obj("MapMarker").transform.position.ToString());
        Assert.Equal(354, Obj("MapMarker").transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void SecondController_ColoursTheTruckAndEndsOnWaterAndDropPoint()
    {
        var console = Start();
        PlayerPrefs.SetInt("color", 2);
        Do("load Drive");
        Assert.Equal("Color2", Obj("TruckBody").GetComponent<Renderer>().materials[1].mainTexture.name);
        Do("click GamePlay pasue");
        Assert.True(On("PausePanel"));
        Assert.Equal(0.01f, Time.timeScale);
        Do("click GamePlay resume");
        Assert.False(On("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Do("enter Water");
        Assert.True(On("FailPanel"));
        // This controller stops time fully on a fail, at 0, where Green's panels use 0.01.
        Assert.Equal(0, Time.timeScale);
        Do("click GamePlay restart", "enter DropPoint");
        Assert.True(On("CompletePanel"));
        Do("click GamePlay more", "click GamePlay next");
        Assert.Equal("Levels", Scene);
        Do("load Drive", "click GamePlay home");
        Assert.Equal("Loading", Scene);
        Assert.Contains("Application.OpenURL(", console.ToString());
        // Six clicks reach GamePlay's buttons (pasue, resume, restart, more, next and home), and
        // each plays one sound.
        Assert.Equal(6, Count(console, "AudioSource.PlayOneShot(click)"));
    }

    [Fact]
    public void SecondController_RestartAfterTheCompletePanelGivesAFreshLevel()
    {
        Start("Drive");
        Do("enter DropPoint");
        Assert.True(On("CompletePanel"));
        // Half a second, 31 frames, runs in the fresh scene before the checks.
        Do("click GamePlay restart", "wait 0.5");
        Assert.False(On("CompletePanel"));
        Assert.True(On("MyButtons"));
        Assert.Equal(1, Time.timeScale);
    }
}
