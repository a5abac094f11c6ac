/*
 * Runs the menus and in-game screens of a Unity scene as a singleton. Screens are GameObjects in
 * PanelList, switched by index: CurrentPanelId holds the main screen and VisitPanelId the last
 * overlay. Every switch rewinds all DOTween animation groups through DoReset and then plays
 * forward the groups for the target index. The string overload of SetPanel maps gameplay events
 * such as "Pause" or "Crashed" to those indices. Control layout, level page, reward claims, music
 * choice and the free-cash prompt are kept in PlayerPrefs and restored by GameStart. Many methods
 * read MissionManager.instance and chart_Ads.Instance, so both must be set before Start runs.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// The default of 14 is the index that DoAnimation maps to the ExitPage group.
    /// </summary>
    public int EscPanel = 14;
    /// <summary>
    /// Assigned in Awake. If more than one UIManager wakes, the last one to run Awake is the one
    /// kept.
    /// </summary>
    public static UIManager Instance;
    [Header("Menu")]
    public TriggerType ActiveScene;
    public int StartPanel;
    public int GamePanel;
    /// <summary>
    /// Starts at 0, so the first SetPanel(int) call hides PanelList[0] before it shows the target.
    /// </summary>
    int CurrentPanelId;
    /// <summary>
    /// Set by VisitPanel on both open and close. SetPanel hides this overlay when it switches
    /// screens, unless the value is 0.
    /// </summary>
    int VisitPanelId;
    bool EscBool;

    [Header("UI Component")]
    public Image ProfilePic;
    public string PlayerName;
    public Text[] PlayerText;
    public Text[] CurrencyText;
    [Space(10)]
    public Text SpeedText;
    [Space(10)]
    public Text Distance;
    public Text TimeTaken;
    public Text XPoint;
    public Text Cash;
    public Text TimeCountDown;
    public Text TimeBonusText;
    public Text healthBonusText;
    public Text PassangersText;
    public Text TotalCash;
    public Text LevelText;
    [Header("Dull Button")]
    public GameObject NextLevelHide;
    public Button NextLevelHide1;
    public Button NextLevelHide2;
    public Button NextGPage;
    public Button PrevGPage;
    public Button NextSLPage;
    public Button PrevSLPage;
    [Header("Spacial Offer")]
    public Text SpacialOfferText;
    /// <summary>
    /// Reward amounts for the three EarnFreeSubs claims. EarnFreeSubs() sets each one to 0 once its
    /// PlayerPrefs key records that it was claimed.
    /// </summary>
    public float Coin1 = 5000;
    public float Coin2 = 1000;
    public float Coin3 = 1000;
    [Header("Garage Component")]
    public GameObject GarageNext;
    public GameObject GarageBuy;
    public Text VehiclePriceText;
    public Text VehiclePriceText1;
    public Text VehicleShopText;
    public int[] IAPActiveNum;
    public GameObject[] IAPButton;
    [Header("Level List")]
    public GameObject[] LevelNumber;
    public GameObject[] LevelLock;
    public Button[] LevelButton;
    [SerializeField]
    bool DebugLevel;
    [Header("Panel List")]
    public GameObject[] PanelList;
    public GameObject[] IAPButtonsObject;
    public GameObject[] LevelPanel;
    /// <summary>
    /// Index into LevelPanel, stored under "LevelPanelNum". LevelPanelNext and LevelPanelPrev keep
    /// it within 0..LevelPanel.Length-1.
    /// </summary>
    public int LevelPanelNum;
    [Header("Garage Config")]
    public Image PowerBar;
    public Image SuspensionBar;
    public Image GripBar;
    public Image TorqueBar;
    public Text PowerBarText;
    public Text SuspensionBarText;
    public Text GripBarText;
    public Text TorqueBarText;
    [Space(10)]
    public ToggleOption[] ControlSelect;
    public ToggleOption Sound;
    public ToggleOption Sound1;
    public ToggleOption Music;
    /// <summary>
    /// Every passenger-step case in SetPanel(string) hides all of these before it opens its own
    /// screen.
    /// </summary>
    public GameObject[] PassangerBoard;
    public Slider ComfortBar;
    [Space(10)]
    public GameObject LevelBack;
    [Header("Prompt Massage")]
    public GameObject SpacialOffer;
    public GameObject EarnPrompt;
    public GameObject IAPSuccess;
    public GameObject FreeCashPrompt;
    public GameObject EmptyCash;
    [Header("UI 1 Time Prompt")]
    public GameObject UnlockVehiclePrompt;
    public GameObject UnlockGamePrompt;
    public GameObject UnlockLevelPrompt;
    public GameObject NoAdPrompt;
    public DOTweenAnimation UnlockVehicleAnimate;
    public DOTweenAnimation UnlockGameAnimate;
    public DOTweenAnimation UnlockLevelAnimate;
    public DOTweenAnimation NoAdAnimate;
    [Header("DoTween")]
    public DOTweenAnimation[] HomePage;
    public DOTweenAnimation[] GaragePage;
    public DOTweenAnimation[] GameInfo;
    public DOTweenAnimation[] GameOption;
    public DOTweenAnimation[] ModePage;
    public DOTweenAnimation[] LevelPage;
    public DOTweenAnimation[] Loading;
    public DOTweenAnimation[] PlayPage;
    public DOTweenAnimation[] PauseOption;
    public DOTweenAnimation[] CompletePage;
    public DOTweenAnimation[] CrashPage;
    public DOTweenAnimation[] TimeOutPage;
    public DOTweenAnimation[] ExitPage;
    public DOTweenAnimation[] PassangerPage1;
    public DOTweenAnimation[] PassangerPage2;
    public DOTweenAnimation[] PassangerPage3;
    public DOTweenAnimation[] PassangerPage4;
    public DOTweenAnimation[] PassangerPage5;
    public DOTweenAnimation[] StorePage;
    public DOTweenAnimation[] MoreOption;
    public DOTweenAnimation[] LevelPanel1;
    public DOTweenAnimation[] LevelPanel2;
    public DOTweenAnimation[] LevelPanel3;
    public DOTweenAnimation[] LevelPanel4;
    [Header("PrivateList")]
    public bool steer;
    [SerializeField]
    bool DebugOn;
    /// <summary>
    /// Records whether the MoreOption group was last played forward. Both SetPanel("MoreOption")
    /// and MorePenel flip it, so the two callers share one toggle.
    /// </summary>
    bool MoreGameOption;
    [Header("Loading...Setup")]
    public Text m_Text;
    public Button m_Button;
    public Image LoadingFill;

    /// <summary>
    /// Each field is passed to MissionManager.MoreGames by EarnFreeSubs(int): url1 with Coin1, url2
    /// with Coin2 and url3 with Coin3.
    /// </summary>
    public string url1 = "https://play.google.com/store/apps/details?id=com.example.app";
    public string url2 = "https://www.youtube.com/channel/EXAMPLE_CHANNEL";
    public string url3 = "https://www.facebook.com/example-page/";
    // Use this for initialization
    void Awake()
    {
        // Set in Awake rather than Start, so other scripts can reach the instance from their own
        // Start.
        Instance = this;
    }

    void Start()
    {
        GameStart();
    }
    public void GameStart()
    {
        // GetInt returns 0 when "Controls" was never saved, so the first run gets layout 0 with
        // steer set to true.
        SetControls(PlayerPrefs.GetInt("Controls"));

        if (ActiveScene == TriggerType.Walcome)
        {
            // The used-flag lives on chart_Ads, so the unlock-game prompt appears at most once
            // while that flag stays set. A nonzero "FullUnlock" suppresses it completely.
            if (!chart_Ads.Instance.IsGamePromptUsed && PlayerPrefs.GetInt("FullUnlock") == 0)
            {
                chart_Ads.Instance.IsGamePromptUsed = true;
                GamePromptActive(true);
            }
            // A stored 0 means the prompt is due. On a fresh install the missing key is created as
            // 0 and the prompt shows. On the next welcome load, 0 becomes 1 and the prompt shows
            // again. After that it stays hidden until OnApplicationQuit turns 1 back into 0.
            if (!PlayerPrefs.HasKey("FreeCashPrompt"))
            {
                PlayerPrefs.SetInt("FreeCashPrompt", 0);
                FreeCashPromptState(true);
            }
            else
            {
                if (PlayerPrefs.GetInt("FreeCashPrompt") == 0)
                {
                    PlayerPrefs.SetInt("FreeCashPrompt", 1);
                    FreeCashPromptState(true);
                }
            }
        }

        // Runs before any reward button is used, so rewards claimed in earlier sessions already
        // have a coin value of 0.
        EarnFreeSubs();

        // Restores the saved level page. Without a saved value, page 0 is shown, and LevelPanelSet
        // then stores it.
        if (PlayerPrefs.HasKey("LevelPanelNum"))
        {
            LevelPanelNum = PlayerPrefs.GetInt("LevelPanelNum");
            LevelPanelSet(LevelPanelNum);
        }
        else
        {
            LevelPanelSet(0);
        }

    }
    void OnApplicationQuit()
    {
        // Turning 1 back into 0 makes the free-cash prompt due again at the first welcome-scene
        // GameStart of the next session.
        if (PlayerPrefs.GetInt("FreeCashPrompt") == 1)
        {
            PlayerPrefs.SetInt("FreeCashPrompt", 0);
        }
    }

    public void FreeModeChange()
    {
        // With "FreeModeOn" at 1, the first hide-object's Button is disabled and the second object
        // is hidden. Any other value, including a missing key, restores both.
        if (PlayerPrefs.GetInt("FreeModeOn") == 1)
        {
            MissionManager.instance.FreeModeHideObject[0].GetComponent<Button>().interactable = false;
            MissionManager.instance.FreeModeHideObject[1].SetActive(false);
        }
        else
        {
            MissionManager.instance.FreeModeHideObject[0].GetComponent<Button>().interactable = true;
            MissionManager.instance.FreeModeHideObject[1].SetActive(true);
        }
    }

    public void SetPanel(int Num)
    {
        // These checks run before the screen switch, so activeInHierarchy describes the screen
        // being left. Going to 11 from panel 0 shows an ad and possibly the vehicle prompt. Going
        // to 2 from panel 3 shows an ad. Going to 3 from panel 2 may show the level prompt.
        if (Num == 11)
        {
            if (PanelList[0].activeInHierarchy)
            {
                chart_Ads.Instance.ShowAds();
                if (!chart_Ads.Instance.IsVehiclePromptUsed && PlayerPrefs.GetInt("UnlockAllBus") == 0)
                {
                    chart_Ads.Instance.IsVehiclePromptUsed = true;
                    VehiclePromptActive(true);
                }
            }
        }
        else if (Num == 2)
        {
            if (PanelList[3].activeInHierarchy)
            {
                chart_Ads.Instance.ShowAds();
            }
        }
        else if (Num == 3)
        {
            if (PanelList[2].activeInHierarchy)
            {
                if (!chart_Ads.Instance.IsLevelPromptUsed && PlayerPrefs.GetInt("UnlockAllLevel") == 0)
                {
                    chart_Ads.Instance.IsLevelPromptUsed = true;
                    LevelPromptActive(true);
                }
            }
        }

        // The current screen is hidden before the target is shown. If Num equals CurrentPanelId,
        // the screen is therefore switched off and straight back on.
        PanelList[CurrentPanelId].SetActive(false);
        PanelList[Num].SetActive(true);
        CurrentPanelId = Num;
        // Closes any overlay left open by VisitPanel. Index 0 is excluded, so this step never
        // hides panel 0.
        if (PanelList[VisitPanelId].activeInHierarchy && VisitPanelId != 0)
        {
            PanelList[VisitPanelId].SetActive(false);
        }
        // DoAnimation rewinds every group first, so only the groups for Num end up played forward.
        DoAnimation(Num);
    }

    /// <summary>
    /// Toggles a panel as an overlay without touching CurrentPanelId. Animation plays only when the
    /// panel opens. The index is recorded even when the panel closes.
    /// </summary>
    public void VisitPanel(int Num)
    {
        if (PanelList[Num].activeInHierarchy)
        {
            PanelList[Num].SetActive(false);
        }
        else
        {
            PanelList[Num].SetActive(true);
            DoAnimation(Num);
        }
        VisitPanelId = Num;
    }

    /// <summary>
    /// Hides every entry of PanelList but changes neither CurrentPanelId nor VisitPanelId.
    /// </summary>
    void PanelOff()
    {
        foreach (GameObject Obj in PanelList)
        {
            Obj.SetActive(false);
        }
    }

    public void SetPanel(string PanelName)
    {
        // Resets input and rewinds all groups. Names that match no case get only this reset.
        // Index-based cases are reset again inside DoAnimation.
        DoReset();
        if (DebugOn)
        {
            Debug.Log("Panel Name = " + PanelName);
        }
        switch (PanelName)
        {
            case "GamePanel":
                SetPanel(GamePanel);
                break;
            case "Pause":
                // Pause opens as an overlay, so the game screen stays active underneath it.
                VisitPanel(6);
                break;
            case "Complete":
                SetPanel(7);
                break;
            case "Loading":
                SetPanel(4);
                break;
            case "Crashed":
                SetPanel(12);
                break;
            case "Labourkill":
                SetPanel(22);
                break;
            case "Passkill":
                SetPanel(21);
                break;
            case "Comfort":
                SetPanel(16);
                break;
            case "Escape":
                // The ad is requested only when the exit page is not already showing.
                // Time.timeScale 0 freezes time-scaled gameplay while the exit dialog is up.
                if (ExitPage.Length > 0)
                    if (!ExitPage[0].gameObject.activeInHierarchy)
                    {
                        UnityAdsExample.instance.SkipableVideo();
                    }
                Time.timeScale = 0f;
                DoPlayAnime(ExitPage);
                break;
            case "Escape1":
                // Time resumes only when no pause, complete or panel 12, 13, 16 or 21 screen is
                // active. Closing the exit dialog over any of those leaves the game frozen.
                // PauseOption and CompletePage must each have an element 0.
                if (!PauseOption[0].gameObject.activeInHierarchy && !CompletePage[0].gameObject.activeInHierarchy && !PanelList[16].gameObject.activeInHierarchy && !PanelList[12].gameObject.activeInHierarchy && !PanelList[13].gameObject.activeInHierarchy && !PanelList[21].gameObject.activeInHierarchy)
                {
                    Time.timeScale = 1f;
                }
                DoBackAnime(ExitPage);
                break;
            case "Info":
                VisitPanel(8);
                break;
            case "GameOption":
                VisitPanel(9);
                break;
            case "Spacial":
                VisitPanel(10);
                break;
            case "MoreOption":
                if (!MoreGameOption)
                {
                    MoreGameOption = true;
                    DoPlayAnime(MoreOption);
                }
                else
                {
                    MoreGameOption = false;
                    DoBackAnime(MoreOption);
                }
                break;
            case "Pick":
                // Cases "Pick", "DoorOpen", "Drop", "DoorClose" and "DropBoard" clear the
                // passenger boards and open panels 15, 17, 18, 19 and 20 respectively.
                foreach (GameObject Obj in PassangerBoard)
                {
                    Obj.SetActive(false);
                }
                SetPanel(15);
                break;
            case "DoorOpen":
                foreach (GameObject Obj in PassangerBoard)
                {
                    Obj.SetActive(false);
                }
                SetPanel(17);
                break;
            case "Drop":
                foreach (GameObject Obj in PassangerBoard)
                {
                    Obj.SetActive(false);
                }
                SetPanel(18);
                break;
            case "DoorClose":
                foreach (GameObject Obj in PassangerBoard)
                {
                    Obj.SetActive(false);
                }
                SetPanel(19);
                break;
            case "DropBoard":
                foreach (GameObject Obj in PassangerBoard)
                {
                    Obj.SetActive(false);
                }
                SetPanel(20);
                break;
            case "Boarded":
                SetPanel(GamePanel);
                break;

        }
    }

    public void MorePenel(string num)
    {
        // The play direction comes from whether PanelList[8] or [9] is active, but neither panel
        // is switched and DoReset is not called. Only the animation groups move.
        switch (num)
        {
            case "Info":
                if (!PanelList[8].activeInHierarchy)
                {
                    DoPlayAnime(GameInfo);
                }
                else
                {
                    DoBackAnime(GameInfo);
                }
                break;
            case "GameOption":
                if (!PanelList[9].activeInHierarchy)
                {
                    DoPlayAnime(GameOption);
                }
                else
                {
                    DoBackAnime(GameOption);
                }
                break;
            case "MoreOption":
                if (!MoreGameOption)
                {
                    MoreGameOption = true;
                    DoPlayAnime(MoreOption);
                }
                else
                {
                    MoreGameOption = false;
                    DoBackAnime(MoreOption);
                }
                break;
        }
    }

    /// <summary>
    /// Reapplies the current steer choice, which also saves it to PlayerPrefs and pushes it to the
    /// vehicle.
    /// </summary>
    public void SetControls()
    {
        if (steer)
        {
            SetControls(0);
        }
        else
        {
            SetControls(1);
        }
    }

    /// <summary>
    /// 0 selects the steering-wheel layout and 1 the other layout. Any other value changes no
    /// toggles and leaves steer as it was, but it is still stored under "Controls" and steer is
    /// still written to the vehicle.
    /// </summary>
    public void SetControls(int num)
    {
        if (num == 0)
        {
            ControlSelect[0].First.SetActive(true);
            ControlSelect[0].Second.SetActive(false);
            // When the current vehicle's ManagerOnTruck has TempTest set, ControlSelect[1] keeps
            // whatever state it already had.
            if (!MissionManager.instance.VManager.vehicles[MissionManager.instance.VManager.m_currentVehicleIdx].gameObject.GetComponent<ManagerOnTruck>().TempTest)
            {
                ControlSelect[1].First.SetActive(true);
                ControlSelect[1].Second.SetActive(false);
            }
            ControlSelect[2].First.SetActive(false);
            ControlSelect[2].Second.SetActive(true);
            ControlSelect[3].First.SetActive(true);
            ControlSelect[3].Second.SetActive(false);
            ControlSelect[4].First.SetActive(false);
            ControlSelect[4].Second.SetActive(true);
            steer = true;
        }
        if (num == 1)
        {
            ControlSelect[0].First.SetActive(false);
            ControlSelect[0].Second.SetActive(true);
            if (!MissionManager.instance.VManager.vehicles[MissionManager.instance.VManager.m_currentVehicleIdx].gameObject.GetComponent<ManagerOnTruck>().TempTest)
            {
                ControlSelect[1].First.SetActive(false);
                ControlSelect[1].Second.SetActive(true);
            }
            ControlSelect[2].First.SetActive(true);
            ControlSelect[2].Second.SetActive(false);
            ControlSelect[3].First.SetActive(false);
            ControlSelect[3].Second.SetActive(true);
            ControlSelect[4].First.SetActive(true);
            ControlSelect[4].Second.SetActive(false);
            steer = false;
        }
        // Applies the choice to the vehicle at m_currentVehicleIdx in VehicleRef, so that index
        // must be valid.
        MissionManager.instance.VManager.VehicleRef[MissionManager.instance.VManager.m_currentVehicleIdx].steeringWheelControl = steer;
        PlayerPrefs.SetInt("Controls", num);
    }

    /// <summary>
    /// Copies the results into the completion texts. The float values are formatted with the
    /// default ToString, so whole numbers show without decimals.
    /// </summary>
    public void GetLevelData(string dis, string time, float xp, float cash, float timeBonus, float healthBonus, string passanger)
    {
        Distance.text = dis;
        TimeTaken.text = time;
        XPoint.text = xp.ToString();
        Cash.text = cash.ToString();
        healthBonusText.text = healthBonus.ToString();
        TimeBonusText.text = timeBonus.ToString();
        PassangersText.text = passanger;
    }

    /// <summary>
    /// Saves the choice under "MusicPref" and mutes or unmutes BGSound only when it exists.
    /// </summary>
    public void SetMusic()
    {
        if (MissionManager.instance.Music)
        {
            SetToggle(Music, 1);
            PlayerPrefs.SetInt("MusicPref", 1);
            if (MissionManager.instance.BGSound)
                MissionManager.instance.BGSound.mute = false;
        }
        else
        {
            SetToggle(Music, 0);
            PlayerPrefs.SetInt("MusicPref", 0);
            if (MissionManager.instance.BGSound)
                MissionManager.instance.BGSound.mute = true;
        }
    }
    /// <summary>
    /// Keeps both sound toggles in step with MissionManager.Sound. Unlike SetMusic, nothing is
    /// saved to PlayerPrefs here.
    /// </summary>
    public void SetSound()
    {
        if (MissionManager.instance.Sound)
        {
            SetToggle(Sound, 1);
            SetToggle(Sound1, 1);
        }
        else
        {
            SetToggle(Sound, 0);
            SetToggle(Sound1, 0);
        }
    }

    /// <summary>
    /// Only 1 and 0 are acted on. Any other value leaves the toggle as it is.
    /// </summary>
    void SetToggle(ToggleOption Option, int num)
    {
        if (num == 1)
        {
            SetToggleUI(Option, true);
        }
        else if (num == 0)
        {
            SetToggleUI(Option, false);
        }
    }

    /// <summary>
    /// For each ToggleOption, First is the object shown for "on" and Second the object shown for
    /// "off".
    /// </summary>
    void SetToggleUI(ToggleOption Option, bool BoolOn)
    {
        if (BoolOn)
        {
            Option.First.SetActive(true);
            Option.Second.SetActive(false);
        }
        else
        {
            Option.First.SetActive(false);
            Option.Second.SetActive(true);
        }
    }
    public void DoReset()
    {
        // Input is reset first, then every animation group known to this class is restarted.
        MissionManager.instance.resetInput();
        DoReset(HomePage);
        DoReset(ExitPage);
        DoReset(GaragePage);
        DoReset(GameInfo);
        DoReset(GameOption);
        DoReset(ModePage);
        DoReset(LevelPage);
        DoReset(Loading);
        DoReset(PlayPage);
        DoReset(PauseOption);
        DoReset(CompletePage);
        DoReset(CrashPage);
        DoReset(TimeOutPage);
        DoReset(PassangerPage1);
        DoReset(PassangerPage2);
        DoReset(PassangerPage3);
        DoReset(PassangerPage4);
        DoReset(PassangerPage5);
        DoReset(StorePage);
        DoReset(MoreOption);
        DoReset(LevelPanel1);
        DoReset(LevelPanel2);
        DoReset(LevelPanel3);
        DoReset(LevelPanel4);
    }
    void DoReset(DOTweenAnimation[] anime)
    {
        foreach (DOTweenAnimation Anime in anime)
        {
            // DORestart(false) restarts each tween from its start rather than from its current
            // state.
            Anime.DORestart(false);
        }
    }

    void DoBackAnime(DOTweenAnimation[] anime)
    {
        // Each object is hidden first and then its reverse play is issued, so the group disappears
        // at once instead of being seen animating back.
        foreach (DOTweenAnimation Anime in anime)
        {
            if (Anime.gameObject.activeInHierarchy)
            {
                Anime.gameObject.SetActive(false);
            }
            Anime.DOPlayBackwards();
        }
    }

    void DoPlayAnime(DOTweenAnimation[] anime)
    {
        foreach (DOTweenAnimation Anime in anime)
        {
            // Each object is activated before playing forward, so the tween runs where it can be
            // seen.
            if (!Anime.gameObject.activeInHierarchy)
            {
                Anime.gameObject.SetActive(true);
            }
            Anime.DOPlayForward();
        }
    }

    public void DoAnimation(int num)
    {
        // The case numbers match PanelList indices. Cases 1 and 6 play two groups, cases 10 and 16
        // play none after the reset, and unknown numbers fall back to HomePage.
        DoReset();
        switch (num)
        {
            case 0:
                DoPlayAnime(HomePage);
                break;
            case 1:
                DoPlayAnime(HomePage);
                DoPlayAnime(GameInfo);
                break;
            case 2:
                DoPlayAnime(ModePage);
                break;
            case 3:
                DoPlayAnime(LevelPage);
                break;
            case 4:
                DoPlayAnime(Loading);
                break;
            case 5:
                DoPlayAnime(PlayPage);
                break;
            case 6:
                DoPlayAnime(PlayPage);
                DoPlayAnime(PauseOption);
                break;
            case 7:
                DoPlayAnime(CompletePage);
                break;
            case 8:
                DoPlayAnime(GameInfo);
                break;
            case 9:
                DoPlayAnime(GameOption);
                break;
            case 10:
                break;
            case 11:
                DoPlayAnime(GaragePage);
                break;
            case 12:
                DoPlayAnime(CrashPage);
                break;
            case 13:
                DoPlayAnime(TimeOutPage);
                break;
            case 14:
                DoPlayAnime(ExitPage);
                break;
            case 15:
                DoPlayAnime(PassangerPage1);
                break;
            case 16:
                break;
            case 17:
                DoPlayAnime(PassangerPage2);
                break;
            case 18:
                DoPlayAnime(PassangerPage3);
                break;
            case 19:
                DoPlayAnime(PassangerPage4);
                break;
            case 20:
                DoPlayAnime(PassangerPage5);
                break;
            case 21:
                DoPlayAnime(StorePage);
                break;
            case 22:
                DoPlayAnime(MoreOption);
                break;
            default:
                DoPlayAnime(HomePage);
                break;
        }
    }
    public void LevelunLock(int num, bool Active, int scenenum)
    {
        // Button 20 and debug mode are skipped, so their interactable state stays as set in the
        // scene. scenenum is not read.
        if (!DebugLevel && num != 20)
        {
            LevelButton[num].interactable = Active;
        }
    }
    /// <summary>
    /// Returns level visuals to the locked look by hiding every number and showing every lock.
    /// </summary>
    void ResetLevel()
    {
        foreach (GameObject Obj in LevelNumber)
        {
            Obj.SetActive(false);
        }
        foreach (GameObject Obj in LevelLock)
        {
            Obj.SetActive(true);
        }
    }
    public void SpacialOfferState(bool Active)
    {
        GameState(SpacialOffer, Active);
    }

    public void IAPSuccessState(bool Active)
    {
        GameState(IAPSuccess, Active);
    }

    public void EarnPromptState(bool Active)
    {
        GameState(EarnPrompt, Active);
    }

    public void EmptyCashState(bool Active)
    {
        GameState(EmptyCash, Active);
    }

    public void FreeCashPromptState(bool Active)
    {
        GameState(FreeCashPrompt, Active);
    }

    /// <summary>
    /// Every prompt-state wrapper above routes through here, so a null prompt reference fails at
    /// this point.
    /// </summary>
    public void GameState(GameObject GameObj, bool Active)
    {
        GameObj.SetActive(Active);
    }

    public void EarnFreeSubs()
    {
        // Missing keys are created as 0, meaning unclaimed. A key of 1 sets the matching coin to
        // 0. For example, with "EarnFree1" at 1, Coin1 changes from 5000 to 0 for this session.
        if (!PlayerPrefs.HasKey("EarnFree1"))
        {
            PlayerPrefs.SetInt("EarnFree1", 0);
        }
        else
        {
            if (PlayerPrefs.GetInt("EarnFree1") == 1)
            {
                Coin1 = 0;
            }
        }



        if (!PlayerPrefs.HasKey("EarnFree2"))
        {
            PlayerPrefs.SetInt("EarnFree2", 0);
        }
        else
        {
            if (PlayerPrefs.GetInt("EarnFree2") == 1)
            {
                Coin2 = 0;
            }
        }


        if (!PlayerPrefs.HasKey("EarnFree3"))
        {
            PlayerPrefs.SetInt("EarnFree3", 0);
        }
        else
        {
            if (PlayerPrefs.GetInt("EarnFree3") == 1)
            {
                Coin3 = 0;
            }
        }
    }

    /// <summary>
    /// The first claim for a num stores 1 and grants its coin value. Each later claim still opens
    /// the link but grants 0. For example, num 1 gives 5000 on its first claim, then 0. Values
    /// other than 1, 2 and 3 do nothing.
    /// </summary>
    public void EarnFreeSubs(int num)
    {
        if (num == 1)
        {
            if (PlayerPrefs.GetInt("EarnFree1") == 1)
            {
                EarnFreeSubs(0, url1);
            }
            else
            {
                PlayerPrefs.SetInt("EarnFree1", 1);
                EarnFreeSubs(Coin1, url1);
            }
        }
        else if (num == 2)
        {
            if (PlayerPrefs.GetInt("EarnFree2") == 1)
            {
                EarnFreeSubs(0, url2);
            }
            else
            {
                PlayerPrefs.SetInt("EarnFree2", 1);
                EarnFreeSubs(Coin2, url2);
            }
        }
        else if (num == 3)
        {
            if (PlayerPrefs.GetInt("EarnFree3") == 1)
            {
                EarnFreeSubs(0, url3);
            }
            else
            {
                PlayerPrefs.SetInt("EarnFree3", 1);
                EarnFreeSubs(Coin3, url3);
            }
        }
    }

    void EarnFreeSubs(float coin, string url)
    {
        // The link is opened before the currency update. A repeat claim still calls
        // UpdateCurrency, with 0.
        MissionManager.instance.MoreGames(url);
        MissionManager.instance.UpdateCurrency(coin);
    }

    public void SetVehicleBar(float power, float torque, float grip, float suspension)
    {
        // Image.fillAmount clamps to 0..1, but the labels use the raw value, so 1.2 draws a full
        // bar labelled "120%".
        PowerBar.fillAmount = power;
        TorqueBar.fillAmount = torque;
        GripBar.fillAmount = grip;
        SuspensionBar.fillAmount = suspension;
        // Bar values lie in 0..1, so each label shows the value as a whole percent: 0.75 is "75%".
        PowerBarText.text = (power * 100).ToString("0") + "%";
        TorqueBarText.text = (torque * 100).ToString("0") + "%";
        GripBarText.text = (grip * 100).ToString("0") + "%";
        SuspensionBarText.text = (suspension * 100).ToString("0") + "%";
    }

    public void LevelPanelNext()
    {
        // Stops at the last page, so a press on the final page changes nothing.
        if (LevelPanelNum < LevelPanel.Length - 1)
        {
            LevelPanelNum += 1;
            LevelPanelSet(LevelPanelNum);
        }
    }

    public void LevelPanelPrev()
    {
        if (LevelPanelNum > 0)
        {
            LevelPanelNum -= 1;
            LevelPanelSet(LevelPanelNum);
        }
    }

    public void LevelPanelSet(int num)
    {
        // Saves the page first, then hides all pages and shows only the page at num. num must be a
        // valid index into LevelPanel.
        PlayerPrefs.SetInt("LevelPanelNum", num);
        DoReset();
        foreach (GameObject Obj in LevelPanel)
        {
            Obj.SetActive(false);
        }
        // Both arrows are re-enabled before the page-specific branch. Page 0 then disables Prev
        // and page 3 disables Next, and pages 1 and 2 leave both enabled.
        NextSLPage.interactable = true;
        PrevSLPage.interactable = true;
        GameState(LevelPanel[num], true);
        // The global DoReset above already restarts these level groups, so each branch restarts
        // its page's group a second time.
        if (num == 0)
        {
            DoReset(LevelPanel1);
            PrevSLPage.interactable = false;
        }
        else if (num == 1)
        {
            DoReset(LevelPanel2);
        }
        else if (num == 2)
        {
            DoReset(LevelPanel3);
        }
        else if (num == 3)
        {
            DoReset(LevelPanel4);
            NextSLPage.interactable = false;
        }
        if (DebugOn)
        {
            Debug.Log("Level Panel Num = " + num);
        }
    }

    public void VehiclePromptActive(bool Active)
    {
        // The prompt's tween restarts whether the prompt is being shown or hidden. The three
        // methods below follow the same pattern.
        UnlockVehiclePrompt.SetActive(Active);
        UnlockVehicleAnimate.DORestart(false);
    }

    public void GamePromptActive(bool Active)
    {
        UnlockGamePrompt.SetActive(Active);
        UnlockGameAnimate.DORestart(false);
    }

    public void LevelPromptActive(bool Active)
    {
        UnlockLevelPrompt.SetActive(Active);
        UnlockLevelAnimate.DORestart(false);
    }

    public void NoAdPromptActive(bool Active)
    {
        NoAdPrompt.SetActive(Active);
        NoAdAnimate.DORestart(false);
    }

    [System.Serializable]
    public enum TriggerType
    {
        Walcome,
        Garage,
        Play
    }
}
