/*
 * Runs the welcome scene once from the console. It builds and loads the scene, steps Update frames
 * until the splash hides, and opens the garage. It then drives the truck through the door trigger,
 * asks for gizmos and quits, printing the state each step changes.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: builds the welcome scene and does the engine's part, printing what changes.
/// </summary>
public static class Program
{
    public static void Main()
    {
        WelcomeScene scene = new WelcomeScene();
        Console.WriteLine("Scene built: " + scene.Objects.Count + " objects");
        scene.Load();
        Console.WriteLine("Scene started; active panels: " + ActivePanels(scene));
        Console.WriteLine("Game-unlock prompt shown: " + scene.UI.UnlockGamePrompt.activeSelf);
        Console.WriteLine("Free-cash prompt shown: " + scene.UI.FreeCashPrompt.activeSelf);
        Console.WriteLine("Splash shown: " + scene.Splash.splashScreen.activeSelf);

        Time.deltaTime = 0.5f;
        float seconds = 0;
        // Stops when the splash hides or after 120 frames (60 s at 0.5 s each), so a splash that
        // never hides cannot loop forever.
        while (scene.Splash.splashScreen.activeSelf && seconds < 60)
        {
            scene.Send("Update");
            seconds += Time.deltaTime;
        }
        Console.WriteLine("Splash hidden after " + seconds + " s");

        scene.UI.SetPanel(11);
        Console.WriteLine("Garage opened; active panels: " + ActivePanels(scene) + "; vehicle-unlock prompt shown: " + scene.UI.UnlockVehiclePrompt.activeSelf);

        // The door gets the truck's collider as the message argument, and SendMessage picks the
        // method whose parameter accepts a BoxCollider.
        scene.Door.gameObject.SendMessage("OnTriggerEnter", scene.TruckBody);
        Console.WriteLine("Truck enters the door trigger: door tween " + scene.Door.Target.LastRun + " (open: " + scene.Door.DoorOn + ")");
        scene.Door.gameObject.SendMessage("OnTriggerExit", scene.TruckBody);
        Console.WriteLine("Truck leaves the door trigger: door tween " + scene.Door.Target.LastRun + " (open: " + scene.Door.DoorOn + ")");

        scene.Send("OnDrawGizmos");
        Console.WriteLine("Closest point to " + scene.Closest.location.position + ": " + scene.Closest.closestPoint);

        scene.Send("OnApplicationQuit");
        Console.WriteLine("Quit; FreeCashPrompt saved as " + PlayerPrefs.GetInt("FreeCashPrompt"));
    }

    static string ActivePanels(WelcomeScene scene)
    {
        // Lists panels by activeSelf, so a panel counts as active even if a parent were hidden.
        return string.Join(", ", scene.UI.PanelList.Where(panel => panel.activeSelf).Select(panel => panel.name));
    }
}
