/*
 * Checks startup: that the splash scene waits before loading the menu scene, and that the old main
 * menu, built by hand from its prefab, wires none of its handlers and requests a quit.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashWaitsItsFiveSecondsThenLoadsTheMenuScene()
    {
        Game.Start();
        Assert.Equal("Logo", Application.loadedLevelName);
        Engine.Run(4f);
        Assert.Equal("Logo", Application.loadedLevelName);
        // The scene is still "Logo" at 4 s and is "TestScene" by 6 s, so the switch falls between
        // them.
        Engine.Run(2f);
        Assert.Equal("TestScene", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Logo"));
    }

    [Fact]
    public void PastTheTrialsEndTheOldMainMenuWiresNoHandlerAndQuits()
    {
        Game.Start("TestScene");
        Assert.False(Engine.QuitRequested);
        GameObject menu = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewMenu"));
        MainView view = menu.AddComponent<MainView>();
        menu.AddComponent<MainController>();
        // No engine time has passed, so the quit request comes from adding the components alone.
        Assert.True(Engine.QuitRequested);
        Assert.All(new[] { view.delAbout, view.delHelp, view.delQuit, view.delSetting, view.delOffline, view.delShowGarage, view.delExam, view.delService, view.delMoreGame, view.delOnline, view.delRate, view.delAwardRank }, Assert.Null);
    }
}
