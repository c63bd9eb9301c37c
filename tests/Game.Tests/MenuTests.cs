/*
 * Tests the menus: the daily sign-in and its once-a-day rule, the coin and N2O shops' two paid
 * videos and their cool-down, the settings panel, and the sign-in that opens by itself on the main
 * panel of a new run. Dates are moved by writing GameSettings.SignInDataTime and the shops'
 * cool-down dates, so no real time has to pass. Each dialog is opened, clicked and closed, and
 * short runs of game time let the close animations end.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests
{
    private const string Shop = "UIRoot/titleBar/parentPanel/Shop(Clone)";

    [Fact]
    public void TheSignInPaysTheDaysRewardOnceADay()
    {
        Game.OpenLevelSelect();
        int coins = GameSettings.CountCoin;
        // The sign-in pays the day's amount times the wealth level's multiple, truncated to whole
        // coins.
        float multiple = WealthLevelData.datas[WealthManager.GetWealthLevel()].multiples;
        SignInController.ShowSignIn(LevelView.instance.levelController, null);
        Engine.Step();
        // The first sign-in marks day 1 and names the next wealth level.
        Assert.Contains("ViewSignIn(Clone)/panItem/Day1/ImgSelected", Commands.Show("ViewSignIn(Clone)"));
        Assert.Contains("labWealthNext  label \"Next: Wealth 2", Commands.Show("ViewSignIn(Clone)"));
        Commands.Run("click ViewSignIn(Clone)/btnSignIn");
        Assert.Equal(coins + (int)(DailyInfoData.datas[0].Amount * multiple), GameSettings.CountCoin);
        Commands.Run("click ViewSignIn(Clone)/btnClose");
        Engine.Run(0.5f);

        SignInController.ShowSignIn(LevelView.instance.levelController, null);
        Engine.Step();
        // Once the player has signed in today, the button is inactive when the dialog reopens.
        Assert.Equal("ViewSignIn(Clone)/btnSignIn is not active", Commands.Run("click ViewSignIn(Clone)/btnSignIn"));
        Commands.Run("click ViewSignIn(Clone)/btnClose");
        Engine.Run(0.5f);

        // Dating the last sign-in to yesterday moves the dialog to day 2 and makes the button work
        // again.
        GameSettings.SignInDataTime = DateTime.Now.Date.AddDays(-1).ToString();
        SignInController.ShowSignIn(LevelView.instance.levelController, null);
        Engine.Step();
        Assert.Contains("ViewSignIn(Clone)/panItem/Day2/ImgSelected", Commands.Show("ViewSignIn(Clone)"));
        Assert.Equal("clicked ViewSignIn(Clone)/btnSignIn", Commands.Run("click ViewSignIn(Clone)/btnSignIn"));
    }

    [Fact]
    public void TheCoinShopsTwoFreeVideosPayThenCoolDown()
    {
        Game.OpenLevelSelect();
        int coins = GameSettings.CountCoin;
        Commands.Run("click UIRoot/titleBar/btnCoin");
        // The first video pays 1000 coins and the second 3000, and the title bar shows the new
        // total.
        Commands.Run("click " + Shop + "/coinShop/VideoButton");
        Engine.Step();
        Commands.Run("click " + Shop + "/coinShop/VideoButton");
        Engine.Step();
        Assert.Equal(coins + 1000 + 3000, GameSettings.CountCoin);
        Assert.Contains("btnCoin/labelInfo  label \"" + (coins + 4000) + "\"", Commands.Show("UIRoot/titleBar"));
        Engine.Step();
        // After two videos a 30-minute cool-down starts and the timer shows 00:29 and some
        // seconds; a third video is refused.
        Assert.Contains("VideoButton/CoolTime  label \"00:29:", Commands.Show(Shop));

        Commands.Run("click " + Shop + "/coinShop/VideoButton");
        Engine.Step();
        Assert.Equal(coins + 4000, GameSettings.CountCoin);

        // The cool-down ended while no frame ran (the app was away): the video is free again.
        StoreCoinManager.instance.date = DateTime.Now.AddSeconds(-5).ToString();
        // One frame is enough for the shop to see the expired date and offer the first reward's
        // button again.
        Engine.Step();
        Assert.Contains("coinShop/VideoButton  [button]", Commands.Show(Shop));
        Assert.Contains("VideoButton/Button_1", Commands.Show(Shop));
    }

    [Fact]
    public void ASettingIsSavedAndReadBack()
    {
        Game.OpenLevelSelect();
        Commands.Run("click UIRoot/titleBar/btnSetting");
        Engine.Step();
        Commands.Run("click NewViewSetting(Clone)/widgetControll/widgetGravityOn");
        // Choosing gravity control writes ControlWay 1 at once, and confirming closes the panel.
        Assert.Equal(1, GameSettings.ControlWay);
        Commands.Run("click NewViewSetting(Clone)/btnConfirm");
        Engine.Run(0.5f);
        Assert.False(GameObject.Find("NewViewSetting(Clone)"));

        Commands.Run("click UIRoot/titleBar/btnSetting");
        Engine.Step();
        // When reopened, the control widget is rebuilt from the saved ControlWay and shows the
        // gravity-off choice.
        string shown = Commands.Show("NewViewSetting(Clone)/widgetControll");
        Assert.Contains("widgetGravityOff", shown);
        Assert.DoesNotContain("widgetGravityOn", shown);
    }

    [Fact]
    public void TheN2OShopOpensFromTheTitleBarItsTwoFreeVideosPayThenCoolDownAndItCloses()
    {
        Game.OpenLevelSelect();
        int n2o = GameSettings.CountN2O;
        // The N2O shop starts hidden under the title bar and shows "Free" once opened.
        Assert.Equal("UIRoot/titleBar/N2OStore/N20Shop is not active", Commands.Show("UIRoot/titleBar/N2OStore/N20Shop"));
        Commands.Run("click UIRoot/titleBar/btnN2O");
        Assert.Contains("N20Shop/VideoButton/CoolTime  label \"Free\"", Commands.Show("UIRoot/titleBar/N2OStore"));
        Commands.Run("click UIRoot/titleBar/N2OStore/N20Shop/VideoButton");
        Engine.Step();
        // The first video gives 2 N2O and the second 3, five in total, before the cool-down
        // starts.
        Assert.Equal(n2o + 2, GameSettings.CountN2O);
        Assert.Contains("VideoButton/Button_2", Commands.Show("UIRoot/titleBar/N2OStore"));
        Commands.Run("click UIRoot/titleBar/N2OStore/N20Shop/VideoButton");
        Engine.Step();
        Engine.Step();
        Assert.Equal(n2o + 5, GameSettings.CountN2O);
        string shown = Commands.Show("UIRoot/titleBar/N2OStore");
        Assert.Contains("VideoButton/CoolTime  label \"00:29:", shown);
        // The cooling button switches to its hidden variant; a third click gives nothing, and the
        // close button hides the shop.
        Assert.Contains("VideoButton/Button_2_hide", shown);
        Assert.Equal("UIRoot/titleBar/N2OStore/N20Shop/VideoButton/Button_2 is not active", Commands.Show("UIRoot/titleBar/N2OStore/N20Shop/VideoButton/Button_2"));
        Commands.Run("click UIRoot/titleBar/N2OStore/N20Shop/VideoButton");
        Engine.Step();
        Assert.Equal(n2o + 5, GameSettings.CountN2O);
        Commands.Run("click UIRoot/titleBar/N2OStore/N20Shop/btnCloseN2OShop");
        Assert.Equal("UIRoot/titleBar/N2OStore/N20Shop is not active", Commands.Show("UIRoot/titleBar/N2OStore/N20Shop"));
    }

    [Fact]
    public void TheSignInOpensByItselfOnALaterDayAndItsRewardShowsOnTheTitleBar()
    {
        string data = Game.Start("TestScene");
        Engine.Step();
        Engine.Step();
        // A player past the tutorial, who has raced and signs in today.
        GameSettings.TutorialId = 5;
        PlayerPrefs.SetInt("EnterGameOver", 1);
        SignInController.ShowSignIn(UnityEngine.Object.FindObjectOfType<NewMainView>(), null);
        Engine.Step();
        Commands.Run("click ViewSignIn(Clone)/btnSignIn");
        Commands.Run("click ViewSignIn(Clone)/btnClose");
        Engine.Run(0.5f);

        // The game is started again two days later: the sign-in starts over at the first day's coins.
        GameSettings.SignInDataTime = DateTime.Now.Date.AddDays(-2).ToString();
        Engine.Step();
        // A new run of the app, in which the dialog has not been shown yet.
        typeof(NewMainView).GetField("isShowed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Engine.Start(data, "TestScene");
        Engine.Step();
        Engine.Step();
        int coins = GameSettings.CountCoin;
        // The dialog opened by itself on the main panel, so its button works and pays, and the
        // title bar already shows the new balance.
        Assert.Equal("clicked ViewSignIn(Clone)/btnSignIn", Commands.Run("click ViewSignIn(Clone)/btnSignIn"));
        Assert.True(GameSettings.CountCoin > coins);
        Assert.Contains("label \"" + GameSettings.CountCoin + "\"", Commands.Show("ViewMain(Clone)/titleBar/btnCoin"));
    }
}
