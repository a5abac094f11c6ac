/*
 * Checks game rules on a freshly loaded welcome scene: prompts that appear a set number of times,
 * prefs that carry across scene loads, bounded paging, tag and flag checks that make handlers
 * ignore input, and splash and ad timing. Each test begins from the base class's first load, then
 * calls Restart to load the scene again in the same run, so PlayerPrefs and statics set earlier
 * are seen by the later load.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The rules the features rest on: sequences across starts, one-time prompts, bounds and ignored cases.
/// </summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void FreeCashPromptShowsTwiceOnAFirstRunThenOncePerLaunch()
    {
        // The base constructor's load is the first start and this Restart is the second, so the
        // prompt still shows and FreeCashPrompt counts 1.
        Assert.True(Restart().UI.FreeCashPrompt.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("FreeCashPrompt"));
        WelcomeScene third = Restart();
        Assert.False(third.UI.FreeCashPrompt.activeSelf);

        // Quitting resets the counter to 0, so the next load shows the prompt again.
        third.Send("OnApplicationQuit");
        Assert.Equal(0, PlayerPrefs.GetInt("FreeCashPrompt"));
        Assert.True(Restart().UI.FreeCashPrompt.activeSelf);
    }

    [Fact]
    public void OneTimePromptsShowOncePerFlag()
    {
        // The prompt is dismissed with false before GameStart, so GameStart leaves it hidden.
        UI.GamePromptActive(false);
        UI.GameStart();
        Assert.False(UI.UnlockGamePrompt.activeSelf);

        UI.SetPanel(11);
        UI.VehiclePromptActive(false);
        // Leaving panel 11 by way of panel 0 and coming back checks that a dismissed vehicle
        // prompt stays hidden.
        UI.SetPanel(0);
        UI.SetPanel(11);
        Assert.False(UI.UnlockVehiclePrompt.activeSelf);

        // The level prompt is reached by going from panel 2 to panel 3, and the same route is
        // repeated after dismissing it.
        UI.SetPanel(2);
        UI.SetPanel(3);
        Assert.True(UI.UnlockLevelPrompt.activeSelf);
        UI.LevelPromptActive(false);
        UI.SetPanel(2);
        UI.SetPanel(3);
        Assert.False(UI.UnlockLevelPrompt.activeSelf);
    }

    [Fact]
    public void UnlockPrefsSkipTheirPrompts()
    {
        // These prefs are set before Restart so that the new load reads them.
        PlayerPrefs.SetInt("FullUnlock", 1);
        PlayerPrefs.SetInt("UnlockAllBus", 1);
        PlayerPrefs.SetInt("UnlockAllLevel", 1);
        WelcomeScene scene = Restart();

        Assert.False(scene.UI.UnlockGamePrompt.activeSelf);
        scene.UI.SetPanel(11);
        Assert.False(scene.UI.UnlockVehiclePrompt.activeSelf);
        scene.UI.SetPanel(2);
        scene.UI.SetPanel(3);
        Assert.False(scene.UI.UnlockLevelPrompt.activeSelf);
    }

    [Fact]
    public void AdShowsOnlyWhenModeIsOpenedFromLevels()
    {
        // Only the "video" placement is made ready; opening panel 2 first shows no ad, and only a
        // return to panel 2 after panel 3 prints the ad line.
        Advertisement.ReadyPlacements.Add("video");
        Assert.DoesNotContain("Ad shown", Printed(() => UI.SetPanel(2)));
        UI.SetPanel(3);
        Assert.Contains("Ad shown: video", Printed(() => UI.SetPanel(2)));
    }

    [Fact]
    public void Escape1LeavesTimeStoppedOverThePauseScreen()
    {
        UI.SetPanel("Pause");
        UI.SetPanel("Escape");
        // After Pause, Escape and Escape1 in that order, time stays at 0 and the first exit page
        // is hidden.
        UI.SetPanel("Escape1");

        Assert.Equal(0f, Time.timeScale);
        Assert.False(UI.ExitPage[0].gameObject.activeSelf);
    }

    [Fact]
    public void EarnFreePaysOnlyOnceAcrossRestarts()
    {
        UI.EarnFreeSubs(1);
        // A second claim of the same index adds nothing, so Cash is 5000 and not 10000.
        UI.EarnFreeSubs(1);
        Assert.Equal(5000, PlayerPrefs.GetInt("Cash"));

        WelcomeScene next = Restart();
        // After the restart, index 1 is worth 0 and index 3 is worth 1000, so claiming 3 gives
        // 5000 + 1000 = 6000, which also appears in the first currency text.
        Assert.Equal(0, next.UI.Coin1);
        Assert.Equal(1000, next.UI.Coin3);
        next.UI.EarnFreeSubs(3);
        Assert.Equal(6000, PlayerPrefs.GetInt("Cash"));
        Assert.Equal("6000", next.UI.CurrencyText[0].text);
    }

    [Fact]
    public void LevelPagesStopAtBothEnds()
    {
        // Going back from page 0 keeps it at 0; five Next calls stop at page 3, and each end
        // disables its button.
        UI.LevelPanelPrev();
        Assert.Equal(0, UI.LevelPanelNum);
        Assert.False(UI.PrevSLPage.interactable);

        for (int i = 0; i < 5; i++)
            UI.LevelPanelNext();
        Assert.Equal(3, UI.LevelPanelNum);
        Assert.True(UI.LevelPanel[3].activeSelf);
        Assert.False(UI.NextSLPage.interactable);
    }

    [Fact]
    public void TrailerWheelSetsAndCentreOfMassOnlyOnThePlayer()
    {
        TrailerManager trailer = Scene.Trailer;
        RCCTruckTrailer body = trailer.Trailer.GetComponent<RCCTruckTrailer>();
        trailer.SetTrailer(0);
        Assert.True(trailer.wheelsActive1[1].activeSelf);
        Assert.Same(trailer.Com1.transform, body.centerOfMass);

        // Index 2 turns on the third wheel set and hides the first two.
        trailer.SetTrailer(2);
        Assert.True(trailer.wheelsActive3[0].activeSelf);
        Assert.False(trailer.wheelsActive1[0].activeSelf || trailer.wheelsActive2[0].activeSelf);

        // Once the manager's tag is changed, the same index 0 sets Com2 as the centre of mass in
        // place of Com1.
        trailer.gameObject.tag = "Untagged";
        trailer.SetTrailer(0);
        Assert.Same(trailer.Com2.transform, body.centerOfMass);
    }

    [Fact]
    public void DoorIgnoresOtherTagsAndASwitchedOffDoor()
    {
        Scene.TruckBody.gameObject.tag = "Untagged";
        Scene.Door.gameObject.SendMessage("OnTriggerEnter", Scene.TruckBody);
        Assert.False(Scene.Door.DoorOn);

        Scene.TruckBody.gameObject.tag = "mainTruck";
        // With DoorActive false, a correctly tagged body neither opens the door nor runs the
        // target.
        Scene.Door.DoorActive = false;
        Scene.Door.gameObject.SendMessage("OnTriggerEnter", Scene.TruckBody);
        Assert.False(Scene.Door.DoorOn);
        Assert.Null(Scene.Door.Target.LastRun);

        // The pref is set before the object is switched off and on, and after that the same
        // trigger opens the door.
        PlayerPrefs.SetInt("FreeModeOn", 1);
        Scene.Door.gameObject.SetActive(false);
        Scene.Door.gameObject.SetActive(true);
        Scene.Door.gameObject.SendMessage("OnTriggerEnter", Scene.TruckBody);
        Assert.True(Scene.Door.DoorOn);
    }

    [Fact]
    public void SplashEndsEarlyOnAReadyRewardedAdOrAnAnswer()
    {
        // With half-second frames and a rewarded placement ready, one Update hides the splash and
        // sets Splashads to 1.
        Time.deltaTime = 0.5f;
        Advertisement.ReadyPlacements.Add("rewardedVideo");
        Scene.Send("Update");
        Assert.False(Scene.Splash.splashScreen.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Splashads"));

        SpleshPrompt.startup = false;
        PlayerPrefs.SetInt("Splashads", 0);
        Advertisement.ReadyPlacements.Clear();
        WelcomeScene next = Restart();
        // After Nothanks and with no ad ready, 20 frames of 0.5 s set startup and leave Splashads
        // at 0.
        next.Splash.Nothanks();
        for (int frame = 0; frame < 20; frame++)
            next.Send("Update");
        Assert.True(SpleshPrompt.startup);
        Assert.Equal(0, PlayerPrefs.GetInt("Splashads"));
    }

    [Fact]
    public void ClosestPointPrefersItsOwnColliderAndNeedsOne()
    {
        Scene.Closest.collider = Scene.TruckBody;
        Scene.Send("OnDrawGizmos");
        Assert.Equal(new Vector3(1, 0.5f, 0), Scene.Closest.closestPoint);

        ShowClosestPoint bare = new GameObject("Bare").AddComponent<ShowClosestPoint>();
        // A component with no collider prints nothing and keeps its closest point at the zero
        // vector.
        Assert.Equal("", Printed(() => bare.OnDrawGizmos()));
        Assert.Equal(new Vector3(), bare.closestPoint);
    }
}
