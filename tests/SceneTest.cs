using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new run: saved prefs, statics and the ad SDK cleared, then the
/// example's welcome scene built and loaded.
/// </summary>
public abstract class SceneTest
{
    protected readonly WelcomeScene Scene;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Advertisement.ReadyPlacements.Clear();
        SpleshPrompt.startup = false;
        Time.timeScale = 1f;
        Scene = new WelcomeScene();
        Scene.Load();
    }

    protected UIManager UI
    {
        get { return Scene.UI; }
    }

    /// <summary>
    /// The welcome scene loaded again in the same run, as the game does on returning to it.
    /// </summary>
    protected static WelcomeScene Restart()
    {
        WelcomeScene next = new WelcomeScene();
        next.Load();
        return next;
    }

    /// <summary>
    /// What the action prints to the console (links opened, ads shown, gizmos drawn).
    /// </summary>
    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
