/*
 * Drives the scene from the tests' base class one feature at a time, calling the scene scripts'
 * public methods as menu buttons would or sending engine messages. Each test then asserts on
 * objects, tween directions, saved preferences and printed output. Several tests call Restart and
 * check that a value saved in the static PlayerPrefs is picked up by the new scene. The stubs make
 * side effects visible: ads and links print lines, and each tween records which way it last ran.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// One test per feature, driven on the example's scene as a button or the engine drives it.
/// </summary>
public class FeatureTests : SceneTest
{
    [Fact]
    public void MenuStartShowsTheWelcomePromptsOnAFirstRun()
    {
        // Nothing is called before these checks, so they describe the state the scene is in when
        // the test begins: welcome prompts shown, the game prompt marked used, steering-wheel
        // control on and level page 0 open.
        Assert.True(UI.UnlockGamePrompt.activeSelf);
        Assert.True(UI.FreeCashPrompt.activeSelf);
        Assert.True(Scene.Ads.IsGamePromptUsed);
        Assert.True(Scene.Car.steeringWheelControl);
        Assert.Equal(0, PlayerPrefs.GetInt("EarnFree1"));
        Assert.True(PlayerPrefs.HasKey("EarnFree3"));
        Assert.True(UI.LevelPanel[0].activeSelf);
        Assert.False(UI.LevelPanel[1].activeSelf);
    }

    [Fact]
    public void PanelsByNumberSwitchAndCloseTheOverlay()
    {
        // The ad stub reports a placement ready only once it is in ReadyPlacements, and prints "Ad
        // shown: video" when it shows it, so this line is what lets the ad assertion below pass.
        Advertisement.ReadyPlacements.Add("video");
        UI.VisitPanel(8);
        Assert.True(UI.PanelList[8].activeSelf);

        // Garage is panel 11. The switch is expected to show an ad, hide Home and the Info overlay
        // opened above, and bring up the vehicle-unlock prompt.
        string printed = Printed(() => UI.SetPanel(11));

        Assert.Contains("Ad shown: video", printed);
        Assert.False(UI.PanelList[0].activeSelf);
        Assert.True(UI.PanelList[11].activeSelf);
        Assert.False(UI.PanelList[8].activeSelf);
        Assert.True(UI.UnlockVehiclePrompt.activeSelf);
        Assert.Equal("Forward", UI.GaragePage[0].LastRun);
    }

    [Fact]
    public void PanelsByNameResetInputAndEscapeStopsTime()
    {
        Scene.Car.gasInput = 1;
        UI.SetPanel("Complete");
        Assert.Equal(0, Scene.Car.gasInput);
        Assert.True(UI.PanelList[7].activeSelf);

        Advertisement.ReadyPlacements.Add("video");
        Assert.Contains("Ad shown: video", Printed(() => UI.SetPanel("Escape")));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(UI.ExitPage[0].gameObject.activeSelf);
        Assert.DoesNotContain("Ad shown", Printed(() => UI.SetPanel("Escape")));

        UI.SetPanel("Loading");
        // After leaving through Loading, Escape1 is expected to restore timeScale to 1 and hide
        // the exit page.
        UI.SetPanel("Escape1");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(UI.ExitPage[0].gameObject.activeSelf);
    }

    [Fact]
    public void OptionMenusToggleTheirPages()
    {
        // MorePenel toggles: the first call shows GameOption and plays its tween forward, and the
        // second hides it and plays the tween backwards.
        UI.MorePenel("GameOption");
        Assert.True(UI.PanelList[9].activeSelf);
        Assert.Equal("Forward", UI.GameOption[0].LastRun);
        UI.MorePenel("GameOption");
        Assert.False(UI.PanelList[9].activeSelf);
        Assert.Equal("Backwards", UI.GameOption[0].LastRun);

        UI.MorePenel("MoreOption");
        Assert.True(UI.MoreOption[0].gameObject.activeSelf);
        UI.MorePenel("Info");
        Assert.Equal("Forward", UI.GameInfo[0].LastRun);
        Assert.Equal("Forward", UI.MoreOption[0].LastRun);
        UI.MorePenel("MoreOption");
        Assert.Equal("Backwards", UI.MoreOption[0].LastRun);
    }

    [Fact]
    public void ControlLayoutIsAppliedSavedAndReapplied()
    {
        // Layout 1 is expected to turn steering-wheel control off, set the first toggle to its Off
        // object and the fifth to its On object, and save 1 under Controls.
        UI.SetControls(1);
        Assert.False(Scene.Car.steeringWheelControl);
        Assert.True(UI.ControlSelect[0].Second.activeSelf);
        Assert.True(UI.ControlSelect[4].First.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));

        // With no argument the saved layout is kept, and a restarted scene applies it again.
        UI.SetControls();
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));

        WelcomeScene next = Restart();
        Assert.False(next.Car.steeringWheelControl);
    }

    [Fact]
    public void ResultsScreenIsFilled()
    {
        UI.GetLevelData("12 km", "03:20", 150, 2000, 300, 50, "4/5");

        Assert.Equal("12 km", UI.Distance.text);
        Assert.Equal("03:20", UI.TimeTaken.text);
        Assert.Equal("150", UI.XPoint.text);
        Assert.Equal("2000", UI.Cash.text);
        Assert.Equal("300", UI.TimeBonusText.text);
        Assert.Equal("50", UI.healthBonusText.text);
        Assert.Equal("4/5", UI.PassangersText.text);
    }

    [Fact]
    public void SoundTogglesFollowAndMusicIsSavedAndRestored()
    {
        Scene.Mission.Sound = false;
        UI.SetSound();
        Assert.False(UI.Sound.First.activeSelf);
        Assert.True(UI.Sound1.Second.activeSelf);

        Scene.Mission.Music = false;
        UI.SetMusic();
        Assert.Equal(0, PlayerPrefs.GetInt("MusicPref"));
        // On restart, MissionManager.Awake finds MusicPref set to 0, so Music becomes false and
        // BGSound is muted again.
        Assert.True(Scene.Mission.BGSound.mute);
        Assert.True(UI.Music.Second.activeSelf);

        WelcomeScene next = Restart();
        Assert.False(next.Mission.Music);
        Assert.True(next.Mission.BGSound.mute);
    }

    [Fact]
    public void FreeModeLocksItsButton()
    {
        // FreeModeOn 1 locks the free-mode button and hides its badge; 0 undoes both.
        PlayerPrefs.SetInt("FreeModeOn", 1);
        UI.FreeModeChange();
        Assert.False(Scene.Mission.FreeModeHideObject[0].GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.False(Scene.Mission.FreeModeHideObject[1].activeSelf);

        PlayerPrefs.SetInt("FreeModeOn", 0);
        UI.FreeModeChange();
        Assert.True(Scene.Mission.FreeModeHideObject[0].GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.True(Scene.Mission.FreeModeHideObject[1].activeSelf);
    }

    [Fact]
    public void LevelUnlockSetsButtonsButKeepsButton20()
    {
        // Button indexes are 0-based, so LevelButton[3] is Level4 and LevelButton[20] is Level21,
        // the last of the 21.
        UI.LevelunLock(3, false, 4);
        UI.LevelunLock(20, false, 21);

        Assert.False(UI.LevelButton[3].interactable);
        Assert.True(UI.LevelButton[20].interactable);
    }

    [Fact]
    public void PromptsShowAndHide()
    {
        UI.SpacialOfferState(true);
        UI.IAPSuccessState(true);
        UI.EarnPromptState(true);
        UI.EmptyCashState(true);
        UI.NoAdPromptActive(true);
        Assert.True(UI.SpacialOffer.activeSelf && UI.IAPSuccess.activeSelf && UI.EarnPrompt.activeSelf && UI.EmptyCash.activeSelf && UI.NoAdPrompt.activeSelf);
        // NoAdPromptActive restarts the prompt's tween rather than playing it forward.
        Assert.Equal("Restart", UI.NoAdAnimate.LastRun);

        UI.FreeCashPromptState(false);
        UI.GamePromptActive(false);
        UI.VehiclePromptActive(false);
        UI.LevelPromptActive(false);
        UI.GameState(UI.EmptyCash, false);
        Assert.False(UI.FreeCashPrompt.activeSelf || UI.UnlockGamePrompt.activeSelf || UI.UnlockVehiclePrompt.activeSelf || UI.UnlockLevelPrompt.activeSelf || UI.EmptyCash.activeSelf);
    }

    [Fact]
    public void EarnFreeCoinsOpensTheLinkAndPays()
    {
        string printed = Printed(() => UI.EarnFreeSubs(2));

        Assert.Contains(UI.url2, printed);
        // The reward is expected in the saved Cash and in both the Home and Garage currency texts,
        // and EarnFree2 is expected to be marked 1.
        Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
        Assert.Equal("1000", UI.CurrencyText[0].text);
        Assert.Equal("1000", UI.CurrencyText[1].text);
        Assert.Equal(1, PlayerPrefs.GetInt("EarnFree2"));
    }

    [Fact]
    public void GarageBarsFillAndLabel()
    {
        // Each fraction fills its bar and is labelled as a whole percent: 0.75 becomes "75%", 1
        // becomes "100%" and 0 becomes "0%".
        UI.SetVehicleBar(0.75f, 0.25f, 0.35f, 0.95f);

        Assert.Equal(0.75f, UI.PowerBar.fillAmount);
        Assert.Equal(0.95f, UI.SuspensionBar.fillAmount);
        Assert.Equal("75%", UI.PowerBarText.text);
        Assert.Equal("25%", UI.TorqueBarText.text);
        Assert.Equal("35%", UI.GripBarText.text);
        Assert.Equal("95%", UI.SuspensionBarText.text);

        UI.SetVehicleBar(0.5f, 1f, 0f, 0.05f);

        Assert.Equal("50%", UI.PowerBarText.text);
        Assert.Equal("100%", UI.TorqueBarText.text);
        Assert.Equal("0%", UI.GripBarText.text);
        Assert.Equal("5%", UI.SuspensionBarText.text);
    }

    [Fact]
    public void LevelPagesTurnAndAreSaved()
    {
        // Turning from page 0 to page 1 is expected to enable the previous-page button and save 1
        // under LevelPanelNum, which a restart uses to reopen page 1.
        UI.LevelPanelNext();

        Assert.True(UI.LevelPanel[1].activeSelf);
        Assert.False(UI.LevelPanel[0].activeSelf);
        Assert.True(UI.PrevSLPage.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelPanelNum"));

        WelcomeScene next = Restart();
        Assert.True(next.UI.LevelPanel[1].activeSelf);
        Assert.False(next.UI.LevelPanel[0].activeSelf);
    }

    [Fact]
    public void TrailerIsSetSwitchedOffAndOn()
    {
        Assert.True(Scene.Trailer.PlayerLoader[0].activeSelf);

        Scene.Trailer.SetTrailer(1);
        Assert.False(Scene.Trailer.PlayerLoader[0].activeSelf);
        Assert.True(Scene.Trailer.PlayerLoader[1].activeSelf);
        Assert.True(Scene.Trailer.wheelsActive2[0].activeSelf);
        Assert.False(Scene.Trailer.wheelsActive1[0].activeSelf);
        Assert.Same(Scene.Trailer.Com2.transform, Scene.Trailer.Trailer.GetComponent<RCCTruckTrailer>().centerOfMass);
        Assert.True(Scene.Trailer.TruckManager.TailerActive);

        // Hiding the trailer and showing it again switch ManagerOnTruck.TailerActive along with
        // it.
        Scene.Trailer.TrailerOff();
        Assert.False(Scene.Trailer.Trailer.activeSelf);
        Assert.False(Scene.Trailer.TruckManager.TailerActive);
        Scene.Trailer.TrailerOn();
        Assert.True(Scene.Trailer.Trailer.activeSelf);
        Assert.True(Scene.Trailer.TruckManager.TailerActive);
    }

    [Fact]
    public void DoorOpensForTheTruckAndCloses()
    {
        // SendMessage passes the truck's BoxCollider, tagged mainTruck, to OnTriggerEnter.
        // Entering opens the door and plays its tween forward; exiting closes it with the tween
        // played backwards.
        Scene.Door.gameObject.SendMessage("OnTriggerEnter", Scene.TruckBody);
        Assert.True(Scene.Door.DoorOn);
        Assert.Equal("Forward", Scene.Door.Target.LastRun);

        Scene.Door.gameObject.SendMessage("OnTriggerExit", Scene.TruckBody);
        Assert.False(Scene.Door.DoorOn);
        Assert.Equal("Backwards", Scene.Door.Target.LastRun);
    }

    [Fact]
    public void ClosestPointIsFoundAndDrawn()
    {
        string printed = Printed(() => Scene.Send("OnDrawGizmos"));

        // The box is 2 units wide at the origin, so x 5 clamps to 1 while y 0.5 and z 0 are
        // already inside, giving (1, 0.5, 0). The sphere is drawn at the location and the wire
        // sphere at that point.
        Assert.Equal(new Vector3(1, 0.5f, 0), Scene.Closest.closestPoint);
        Assert.Contains("sphere at (5.00, 0.50, 0.00)", printed);
        Assert.Contains("wire sphere at (1.00, 0.50, 0.00)", printed);
    }

    [Fact]
    public void SplashShowsForTenSecondsOnce()
    {
        Assert.True(Scene.Splash.splashScreen.activeSelf);
        Time.deltaTime = 0.5f;
        // At 0.5 s a frame, 19 frames make 9.5 s and keep the splash shown; the 20th reaches 10 s
        // and hides it.
        for (int frame = 0; frame < 19; frame++)
            Scene.Send("Update");
        Assert.True(Scene.Splash.splashScreen.activeSelf);
        Scene.Send("Update");
        Assert.False(Scene.Splash.splashScreen.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Splashads"));

        WelcomeScene next = Restart();
        Assert.False(next.Splash.splashScreen.activeSelf);
        // OnDestroy is sent straight to the splash manager's object and is expected to reset
        // Splashads to 0.
        next.Splash.gameObject.SendMessage("OnDestroy");
        Assert.Equal(0, PlayerPrefs.GetInt("Splashads"));
    }
}
