using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashWaitsItsFiveThousandSecondsThenLoadsTheMenuScene()
    {
        Game.Start();
        Assert.Equal("Logo", Application.loadedLevelName);
        Engine.Run(4999f);
        Assert.Equal("Logo", Application.loadedLevelName);
        Engine.Run(2f);
        Assert.Equal("TestScene", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Logo"));
    }
}
