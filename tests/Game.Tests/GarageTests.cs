/*
 * Drives the garage's main panel by console clicks: the car shown, cycling cars, buying with
 * coins, the store or videos, upgrading, paints, the quit dialog and leaving for level select.
 * Each test starts the menu scene fresh, so it begins at car 0 with the starting coin balance.
 * Results are read from the Commands.Show dumps and from CarInfoManager's current car. Clicking
 * btnNext once, twice or three times reaches the coin car, the store car and the video car the
 * tests use.
 */
using UnityEngine;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Path prefix of the main panel's nodes under its cloned view.
    /// </summary>
    private const string Main = "ViewMain(Clone)/";

    /// <summary>The menu scene opens on the main panel; its controller starts a frame later.</summary>
    private static void OpenMainPanel()
    {
        Game.Start("TestScene");
        Engine.Step();
        Engine.Step();
    }

    private static string Click(string path)
    {
        // Commands.Run answers "clicked" plus the path, or reports the node as not active.
        return Commands.Run("click " + Main + path);
    }

    [Fact]
    public void TheMenuOpensOnTheMainPanelWithTheCurrentCar()
    {
        OpenMainPanel();
        Assert.Contains("labelCarName  label \"Camaro\"", Commands.Show(Main + "labelCarName"));
        // The showcase holds the current car's model with its selected paint, here paint 0.
        Assert.Contains("CommonController/carShowWidget/V02/Paint0", Commands.Show("CommonController"));
        Assert.Contains(Main + "btnLevel  [button]", Commands.Show(Main + "btnLevel"));
    }

    [Fact]
    public void NextAndPrevChangeTheCarShownRoundTheList()
    {
        OpenMainPanel();
        Click("btnNext");
        Assert.Contains("label \"Tesla\"", Commands.Show(Main + "labelCarName"));
        Assert.Contains("carShowWidget/V01/Paint0", Commands.Show("CommonController"));
        // Two steps back from car 1 wrap past car 0 to the last car, whose model replaces car 0's.
        Click("btnPrev");
        Click("btnPrev");
        Assert.Equal(CarInfoData.datas.Length - 1, CarInfoManager.GetCurrentCarInfo().Id);
        Assert.DoesNotContain("V02", Commands.Show("CommonController"));
        Assert.Contains("carShowWidget/V20", Commands.Show("CommonController"));
    }

    [Fact]
    public void ACoinCarIsBoughtWithEnoughCoinsOnly()
    {
        OpenMainPanel();
        Click("btnNext");
        Assert.Contains("labelInfo  label \"25000\"", Commands.Show(Main + "btnBuyCoin"));
        // 25000 is beyond the starting balance, so a toast appears and the car stays locked.
        Click("btnBuyCoin");
        Assert.Contains("label \"Not enough coins\"", Commands.Show(Main + "Toast(Clone)"));
        Assert.True(CarInfoManager.GetCurrentCarInfo().IsLocked);

        // With 20000 more coins the 25000 price leaves 5000, which the title bar's coin button
        // then shows.
        GameSettings.AddCountCoin(20000);
        Click("btnBuyCoin");
        Assert.False(CarInfoManager.GetCurrentCarInfo().IsLocked);
        Assert.Equal(5000, GameSettings.CountCoin);
        Assert.Contains("label \"5000\"", Commands.Show(Main + "titleBar/btnCoin"));
        Assert.Equal(Main + "btnBuyCoin is not active", Commands.Show(Main + "btnBuyCoin"));
        // The unlock particle shows, and the buy button hides once the car is owned.
        Assert.Equal(Main + "particleUnlock", Commands.Show(Main + "particleUnlock"));
    }

    [Fact]
    public void AMoneyCarStaysLockedUnlessTheStoreAnswersPaid()
    {
        OpenMainPanel();
        Click("btnNext");
        Click("btnNext");
        Assert.Contains("labelInfo  label \"1.99\"", Commands.Show(Main + "btnBuyDollar"));
        // Without a paid answer from the store, a second of game time lets the purchase finish
        // while the car stays locked and no coins are taken.
        Click("btnBuyDollar");
        Engine.Run(1f);
        Assert.True(CarInfoManager.GetCurrentCarInfo().IsLocked);
        Assert.Equal(Main + "imgLock", Commands.Show(Main + "imgLock"));
        Assert.Contains(Main + "btnCarLock  [button]", Commands.Show(Main + "btnCarLock"));
        Assert.Equal(GameData.VAL_INIT_COIN, GameSettings.CountCoin);

        // Makes the store answer the next purchase as paid.
        PayCallTorraRia.AnswerPaid = true;
        Click("btnBuyDollar");
        Engine.Run(1f);
        Assert.False(CarInfoManager.GetCurrentCarInfo().IsLocked);
        Assert.Equal(Main + "btnBuyDollar is not active", Commands.Show(Main + "btnBuyDollar"));
    }

    [Fact]
    public void AnUpgradeRaisesThePerformanceForItsCoinsAndIsRefusedWithTooFew()
    {
        OpenMainPanel();
        // One level of both maximum speed and acceleration costs 800, so 799 is refused with a
        // toast and nothing changes.
        GameSettings.CountCoin = 799;
        Click("btnUpgrade");
        Assert.Contains("label \"Not enough coins\"", Commands.Show(Main + "Toast(Clone)"));
        Assert.Equal(0, CarInfoManager.GetCurrentCarInfo().CurrentAcceleLevel);
        Assert.Equal(799, GameSettings.CountCoin);

        GameSettings.CountCoin = GameData.VAL_INIT_COIN;
        Click("btnUpgrade");
        Assert.Equal(1, CarInfoManager.GetCurrentCarInfo().CurrentMaxSpeedLevel);
        // The paid upgrade raises the performance shown, and its particle hides again within about
        // a second.
        Assert.Equal(GameData.VAL_INIT_COIN - 800, GameSettings.CountCoin);
        Assert.Contains("label \"244\"", Commands.Show(Main + "labelPerformance"));
        Assert.Equal(Main + "particleUpgrade", Commands.Show(Main + "particleUpgrade"));
        Engine.Run(1.1f);
        Assert.Equal(Main + "particleUpgrade is not active", Commands.Show(Main + "particleUpgrade"));
    }

    [Fact]
    public void AVideoCarCountsVideosOnlyOnceItsLevelIsPassed()
    {
        OpenMainPanel();
        Click("btnNext");
        Click("btnNext");
        Click("btnNext");
        // Before level 1-6 is passed, watching a video only shows the toast, and the count stays
        // at 0/5.
        Click("btnBuyVideo");
        Click("panelVideo/btnWatchVideo");
        Engine.Run(1f);
        Assert.Contains("label \"Pass level 1-6 to unlock this car with videos\"", Commands.Show("PanelRoot/Toast(Clone)"));
        Assert.Contains("label \"0/5\"", Commands.Show(Main + "panelVideo/labelVideoTimes"));

        // One star on data index 5 counts as passing that level, so five videos then unlock the
        // car and offer the start button.
        LevelInfoData.datas[5].UnlockStars = 1;
        for (int i = 0; i < 5; i++)
        {
            Click("panelVideo/btnWatchVideo");
            Engine.Run(1f);
        }
        Assert.False(CarInfoManager.GetCurrentCarInfo().IsLocked);
        Assert.Contains(Main + "btnStart  [button]", Commands.Show(Main + "btnStart"));
    }

    [Fact]
    public void ALockedPaintIsWornOnTrialAndTakenOffForTheRace()
    {
        OpenMainPanel();
        Click("btnPaint");
        Assert.Contains("PaintItem2/lock", Commands.Show(Main + "panelPaint"));
        // A locked paint can be tried on: the showcase switches to it and its item is marked
        // selected.
        Click("panelPaint/PaintItem2");
        Assert.Contains("carShowWidget/V02/Paint2", Commands.Show("CommonController"));
        Assert.Contains("PaintItem2/select", Commands.Show(Main + "panelPaint"));

        // Leaving for level select takes the trial paint off and returns to paint 0.
        Click("btnLevel");
        Assert.Equal(0, CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().Id);
        Assert.Contains("carShowWidget/V02/Paint0", Commands.Show("CommonController"));
    }

    [Fact]
    public void EscapeOnTheMainPanelAsksToQuit()
    {
        OpenMainPanel();
        Commands.Run("key Escape");
        string dialog = Commands.Show(Main + "NewViewDialogHint(Clone)");
        Assert.Contains("labelTitle  label \"Quit\"", dialog);
        Assert.Contains("labelText  label \"Quit the game?\"", dialog);
    }

    [Fact]
    public void ACarWhoseTimedRepairEndedAwayFromTheRepairPanelGoesToLevelSelect()
    {
        OpenMainPanel();
        CarInfo car = CarInfoManager.GetCurrentCarInfo();
        // The car is damaged and on a timed repair whose end has passed, so it is no longer held
        // for repair and the level list opens.
        car.CarState = 40;
        car.RepairState = repairState.repair_ing;
        car.RepairTime = System.DateTime.Now.AddMinutes(-1).ToString();
        Click("btnLevel");
        Engine.Run(1f);
        Assert.Contains("UIRoot/itemGrid", Commands.Show("UIRoot"));
    }
}
