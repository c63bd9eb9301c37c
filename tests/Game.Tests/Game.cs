using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one global player loop, as Unity is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the host's scene table, with PlayerPrefs in a fresh data folder.</summary>
public static class Game
{
    public static string Start(string scene = Scenes.First)
    {
        string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Engine.SceneTable = Scenes.Get;
        Phone.Install();
        Engine.Start(data, scene);
        return data;
    }

    /// <summary>
    /// Starts the menu scene with the scene-wide ControllerTool, whose Awake sets up the ad and pay
    /// bridge, as a new run of the app does (the bridge is made once a run).
    /// </summary>
    public static void StartWithBridge()
    {
        Start("TestScene");
        typeof(Adunion4Unity).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        new GameObject("ControllerTool").AddComponent<ControllerTool>();
    }
}
