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
    public static GameServer Server;

    public static string Start(string scene = Scenes.First)
    {
        string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Engine.SceneTable = Scenes.Get;
        Phone.Install();
        // A new run of the app: the ad and pay bridge is made anew by the scene's ControllerTool,
        // the first practice level is picked, as at a fresh start, and no race has run.
        typeof(Adunion4Unity).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        LevelInfoManager.SetSelectedLevelInfo(LevelInfoData.FIRST_PRACTICE_LEVEL);
        RaceManager.isFinish = false;
        // A fresh game server stand-in for each test, which the client's setting points at.
        if (Server != null) Server.Stop();
        Server = GameServer.Start();
        OnlineSettings.ServerAddress = Server.Address;
        Engine.Start(data, scene);
        return data;
    }

    /// <summary>The menu scene with level select open, as the main panel's level button leaves it.</summary>
    public static void OpenLevelSelect()
    {
        Start("TestScene");
        Engine.Step();
        SceneConstant.ShowCommonScene(0);
        Engine.Step();
    }

    /// <summary>
    /// The level's race from the garage's start button (steered with the touch buttons, if asked),
    /// after the given seconds: in two frames the loading card shows, by three the track runs.
    /// </summary>
    public static RaceManager Race(int levelId, float seconds = 3f, bool buttons = false)
    {
        Start("TestScene");
        Engine.Step();
        if (buttons) GameSettings.ControlWay = 1;
        SceneConstant.ShowCommonScene(1);
        Engine.Step();
        LevelInfoManager.SetSelectedLevelInfo(levelId);
        Assert.Equal("clicked ViewMain(Clone)/btnStart", Commands.Run("click ViewMain(Clone)/btnStart"));
        Engine.Run(seconds);
        return RaceManager.instance;
    }

    /// <summary>
    /// The player crosses the line after the given seconds, his laps of equal time, while the
    /// others are still on the way (or, with othersTime, all crossed it at that time); the race
    /// ends as it does then and the result opens.
    /// </summary>
    public static void Finish(RaceManager race, float time, float othersTime = -1f)
    {
        Engine.Run(5f);
        RaceRegister hero = race.heroRegister;
        foreach (RaceRegister other in race.registers)
        {
            if (other != hero && othersTime > 0f)
            {
                other.totalTime = othersTime;
                other.isFinishedLaps = true;
                other.Stop(RaceRegister.STATUS_FINISHED);
            }
        }
        foreach (RaceRegister.LapInfo lap in hero.laps)
        {
            lap.time = time / hero.laps.Length;
        }
        hero.totalTime = time;
        hero.isFinishedLaps = true;
        hero.Stop(RaceRegister.STATUS_FINISHED);
        race.Finished(RaceManager.StopRoundState.BecausePlayerFinished);
        Engine.Run(5f);
    }

    /// <summary>
    /// An award-rank match of the given laps against one rival, started from the garage's start
    /// button as the menu's hidden award-rank entry would, with the details already given. The race
    /// runs in race, which gets the match's id; award-rank mode ends after it.
    /// </summary>
    public static void AwardRank(int laps, Action<int> race)
    {
        Start("TestScene");
        Engine.Step();
        int match = Server.AddMatch("Cup", 0, 0, laps, ("Ann", 2, 30, 30002));
        OnlineController.Instance.UpdateAll();
        AwardRankManager.Load(delegate { });
        for (int i = 0; i < 3; i++) Engine.Step();
        try
        {
            SceneConstant.isAwardRank = true;
            GameSettings.HasPopup = 1;
            LevelInfoManager.SetSelectedLevelInfo(0);
            SceneConstant.ShowCommonScene(1);
            Engine.Step();
            Commands.Run("click ViewMain(Clone)/btnStart");
            race(match);
        }
        finally
        {
            SceneConstant.isAwardRank = false;
        }
    }
}
