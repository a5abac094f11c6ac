/*
 * Builds the welcome scene object by object and gives each manager the children, panels, prompts
 * and tweens it reads. It also plays the engine's role by sending messages. Every object goes
 * through Make, which records it in Objects; Load and Send walk that list in creation order, so
 * objects made earlier hear each message first. Objects made inactive, and children of inactive
 * parents, receive nothing from Send until they are activated.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The welcome scene built in code, wired as the scene file would wire it, and the engine's part
/// of sending its objects their messages. The tests build their scene with it too.
/// </summary>
public class WelcomeScene
{
    public readonly List<GameObject> Objects = new List<GameObject>();
    public MissionManager Mission;
    public RCCCarController Car;
    public chart_Ads Ads;
    public UIManager UI;
    public SpleshPrompt Splash;
    public TrailerManager Trailer;
    public TriggerTag Door;
    public BoxCollider TruckBody;
    public ShowClosestPoint Closest;

    /// <summary>
    /// PanelList in the order UIManager's numbers use.
    /// </summary>
    static readonly string[] PanelNames =
    {
        "Home", "Menu", "Mode", "Level", "Loading", "Play", "Pause", "Complete", "Info", "GameOption", "Spacial", "Garage",
        "Crashed", "TimeOut", "Exit", "Pick", "Comfort", "DoorOpen", "Drop", "DoorClose", "DropBoard", "Passkill", "Labourkill"
    };

    public WelcomeScene()
    {
        Ads = Add<chart_Ads>("ChartAds");
        Add<UnityAdsExample>("UnityAds");

        // The truck carries ManagerOnTruck, the car controller and TrailerManager on one object,
        // while its collider sits on a child tagged mainTruck; the door trigger is fed that
        // child's collider.
        GameObject truck = Make("Truck");
        truck.tag = "Player";
        ManagerOnTruck onTruck = truck.AddComponent<ManagerOnTruck>();
        Car = truck.AddComponent<RCCCarController>();
        TruckBody = Add<BoxCollider>("TruckBody", truck);
        TruckBody.gameObject.tag = "mainTruck";
        // The trailer is a separate top-level object, not a child of the truck, so hiding it
        // leaves the truck active; its loaders, wheel sets and Com points are its children and go
        // quiet with it.
        GameObject trailer = Make("Trailer");
        trailer.AddComponent<RCCTruckTrailer>();
        Trailer = truck.AddComponent<TrailerManager>();
        Trailer.TruckManager = onTruck;
        Trailer.Trailer = trailer;
        Trailer.PlayerLoader = Many("Loader", 3, trailer);
        Trailer.wheelsActive1 = Many("TireWheel", 2, trailer);
        Trailer.wheelsActive2 = Many("BeltWheel", 2, trailer);
        Trailer.wheelsActive3 = Many("BareWheel", 2, trailer);
        Trailer.Com1 = Make("Com1", trailer);
        Trailer.Com2 = Make("Com2", trailer);
        // The trailer test expects SetTrailer(1) to show loader 1, switch to the second wheel set
        // and use Com2.
        Trailer.TrailerCount = new[] { 0, 1, 1 };
        Trailer.TrailerWheelActive = new[] { 0, 1, 2 };

        VehicleManager vehicles = Add<VehicleManager>("VehicleManager");
        vehicles.vehicles = new[] { truck };
        vehicles.VehicleRef = new[] { Car };
        Mission = Add<MissionManager>("MissionManager");
        Mission.VManager = vehicles;
        Mission.BGSound = Add<AudioSource>("BGSound");

        UI = Add<UIManager>("UIManager");
        // Index 5 of PanelNames, the Play panel.
        UI.GamePanel = 5;
        UI.PanelList = new GameObject[PanelNames.Length];
        for (int i = 0; i < PanelNames.Length; i++)
        {
            // Only Home (index 0) starts active; every other panel is made inactive, which sends
            // no OnEnable.
            UI.PanelList[i] = Make(PanelNames[i] + "Panel", null, i == 0);
        }
        // Each tween field is a one-element array around a DOTweenAnimation on the panel itself;
        // the tests read element 0.
        UI.HomePage = Tween(UI.PanelList[0]);
        UI.ModePage = Tween(UI.PanelList[2]);
        UI.LevelPage = Tween(UI.PanelList[3]);
        UI.Loading = Tween(UI.PanelList[4]);
        UI.PlayPage = Tween(UI.PanelList[5]);
        UI.PauseOption = Tween(UI.PanelList[6]);
        UI.CompletePage = Tween(UI.PanelList[7]);
        UI.GameInfo = Tween(UI.PanelList[8]);
        UI.GameOption = Tween(UI.PanelList[9]);
        UI.GaragePage = Tween(UI.PanelList[11]);
        UI.CrashPage = Tween(UI.PanelList[12]);
        UI.TimeOutPage = Tween(UI.PanelList[13]);
        UI.ExitPage = Tween(UI.PanelList[14]);
        UI.PassangerPage1 = Tween(UI.PanelList[15]);
        UI.PassangerPage2 = Tween(UI.PanelList[17]);
        UI.PassangerPage3 = Tween(UI.PanelList[18]);
        UI.PassangerPage4 = Tween(UI.PanelList[19]);
        UI.PassangerPage5 = Tween(UI.PanelList[20]);
        UI.StorePage = Tween(UI.PanelList[21]);
        UI.MoreOption = Tween(Make("MoreOptionMenu", null, false));

        GameObject mode = UI.PanelList[2];
        // Both objects live under the Mode panel, which starts inactive, so Send skips them until
        // it is shown; only the first one gets a Button.
        Mission.FreeModeHideObject = new[] { Make("FreeModeButton", mode), Make("FreeModeBadge", mode) };
        Mission.FreeModeHideObject[0].AddComponent<Button>();

        GameObject level = UI.PanelList[3];
        UI.LevelPanel = Many("LevelPage", 4, level);
        UI.LevelPanel1 = Tween(UI.LevelPanel[0]);
        UI.LevelPanel2 = Tween(UI.LevelPanel[1]);
        UI.LevelPanel3 = Tween(UI.LevelPanel[2]);
        UI.LevelPanel4 = Tween(UI.LevelPanel[3]);
        UI.NextSLPage = Add<Button>("NextLevelPage", level);
        UI.PrevSLPage = Add<Button>("PrevLevelPage", level);
        UI.LevelButton = new Button[21];
        for (int i = 0; i < UI.LevelButton.Length; i++)
        {
            // Integer division spreads 21 buttons over 4 pages: i * 4 / 21 puts Level1–Level6 (i
            // 0–5) on page 0, Level7–Level11 on page 1, Level12–Level16 on page 2 and
            // Level17–Level21 on page 3.
            UI.LevelButton[i] = Add<Button>("Level" + (i + 1), UI.LevelPanel[i * UI.LevelPanel.Length / UI.LevelButton.Length]);
        }

        UI.CurrencyText = new[] { Add<Text>("HomeCash", UI.PanelList[0]), Add<Text>("GarageCash", UI.PanelList[11]) };
        GameObject complete = UI.PanelList[7];
        UI.Distance = Add<Text>("Distance", complete);
        UI.TimeTaken = Add<Text>("TimeTaken", complete);
        UI.XPoint = Add<Text>("XPoint", complete);
        UI.Cash = Add<Text>("Cash", complete);
        UI.TimeBonusText = Add<Text>("TimeBonus", complete);
        UI.healthBonusText = Add<Text>("HealthBonus", complete);
        UI.PassangersText = Add<Text>("Passangers", complete);

        GameObject garage = UI.PanelList[11];
        UI.PowerBar = Add<Image>("PowerBar", garage);
        UI.TorqueBar = Add<Image>("TorqueBar", garage);
        UI.GripBar = Add<Image>("GripBar", garage);
        UI.SuspensionBar = Add<Image>("SuspensionBar", garage);
        UI.PowerBarText = Add<Text>("PowerBarText", garage);
        UI.TorqueBarText = Add<Text>("TorqueBarText", garage);
        UI.GripBarText = Add<Text>("GripBarText", garage);
        UI.SuspensionBarText = Add<Text>("SuspensionBarText", garage);

        GameObject options = UI.PanelList[9];
        UI.ControlSelect = new ToggleOption[5];
        for (int i = 0; i < UI.ControlSelect.Length; i++)
        {
            UI.ControlSelect[i] = Toggle("Control" + i, options);
        }
        UI.Music = Toggle("Music", options);
        UI.Sound = Toggle("Sound", options);
        UI.Sound1 = Toggle("Sound1", UI.PanelList[6]);
        UI.PassangerBoard = Many("PassangerBoard", 2, UI.PanelList[5]);

        // Top-level prompts, all made inactive, so each one shows only when scene code activates
        // it.
        UI.SpacialOffer = Make("SpacialOffer", null, false);
        UI.EarnPrompt = Make("EarnPrompt", null, false);
        UI.IAPSuccess = Make("IAPSuccess", null, false);
        UI.FreeCashPrompt = Make("FreeCashPrompt", null, false);
        UI.EmptyCash = Make("EmptyCash", null, false);
        UI.UnlockVehiclePrompt = Make("UnlockVehiclePrompt", null, false);
        UI.UnlockGamePrompt = Make("UnlockGamePrompt", null, false);
        UI.UnlockLevelPrompt = Make("UnlockLevelPrompt", null, false);
        UI.NoAdPrompt = Make("NoAdPrompt", null, false);
        UI.UnlockVehicleAnimate = UI.UnlockVehiclePrompt.AddComponent<DOTweenAnimation>();
        UI.UnlockGameAnimate = UI.UnlockGamePrompt.AddComponent<DOTweenAnimation>();
        UI.UnlockLevelAnimate = UI.UnlockLevelPrompt.AddComponent<DOTweenAnimation>();
        UI.NoAdAnimate = UI.NoAdPrompt.AddComponent<DOTweenAnimation>();

        Splash = Add<SpleshPrompt>("SplashManager");
        // The splash object starts inactive; the splash test finds it shown after start, so
        // showing it is up to the scene's code.
        Splash.splashScreen = Make("SplashScreen", null, false);

        Door = Add<TriggerTag>("GarageDoor");
        // The door's tween sits on a child, DoorLeaf, and is reached through Target.
        Door.Target = Add<DOTweenAnimation>("DoorLeaf", Door.gameObject);

        Closest = Add<ShowClosestPoint>("ClosestPoint");
        // A 2-unit box around the origin, since this object's position is never set. With location
        // at (5, 0.5, 0), clamping brings x to 1 and keeps y 0.5 and z 0, so the closest point is
        // (1, 0.5, 0).
        Closest.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
        Closest.location = Make("Location").transform;
        Closest.location.position = new Vector3(5, 0.5f, 0);
    }

    /// <summary>
    /// A scene load: Awake on all, OnEnable, then Start on all.
    /// </summary>
    public void Load()
    {
        // Every active object gets Awake before any gets OnEnable, and OnEnable before any gets
        // Start, so one object's Start can use what another set in Awake.
        Send("Awake");
        Send("OnEnable");
        Send("Start");
    }

    /// <summary>
    /// Sends the message to every active object of the scene.
    /// </summary>
    public void Send(string message, object value = null)
    {
        // ToArray snapshots the list, so objects made while a message is handled do not change
        // this pass. Activity is checked when each object's turn comes, so an object hidden by an
        // earlier handler in the same pass is skipped.
        foreach (GameObject obj in Objects.ToArray())
        {
            if (obj.activeInHierarchy)
                obj.SendMessage(message, value);
        }
    }

    GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        // Only the transform's parent field is set; whether the object is active through its
        // parent is worked out later by activeInHierarchy.
        if (parent != null)
            obj.transform.parent = parent.transform;
        if (!active)
            obj.SetActive(false);
        // Registering here is what lets Send reach the object; an object made any other way gets
        // no messages from Send.
        Objects.Add(obj);
        return obj;
    }

    T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    GameObject[] Many(string name, int count, GameObject parent)
    {
        GameObject[] objs = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names get a 0-based suffix, so Many("Loader", 3, trailer) gives Loader0 to Loader2.
            objs[i] = Make(name + i, parent);
        }
        return objs;
    }

    ToggleOption Toggle(string name, GameObject parent)
    {
        // First is the On object and Second the Off object, both active and both under parent.
        return new ToggleOption { First = Make(name + "On", parent), Second = Make(name + "Off", parent) };
    }

    static DOTweenAnimation[] Tween(GameObject obj)
    {
        return new[] { obj.AddComponent<DOTweenAnimation>() };
    }
}
