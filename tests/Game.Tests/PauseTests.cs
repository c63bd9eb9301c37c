using UnityEngine;
using Xunit;

public class PauseTests
{
    [Fact]
    public void PauseHoldsTheRaceAndResumeGoesOnFromWhereItWas()
    {
        Game.Start("TestScene");
        Engine.Step();
        SceneConstant.ShowCommonScene(1);
        Engine.Step();
        LevelInfoManager.SetSelectedLevelInfo(18);
        Commands.Run("click ViewMain(Clone)/btnStart");
        Engine.Run(8f);
        RaceManager race = RaceManager.instance;
        Commands.Run("click RaceUI/btnPause");
        float time = race.heroRegister.totalTime;
        float distance = race.racer.PassDistance;
        Engine.Run(5f);
        Assert.Equal(time, race.heroRegister.totalTime);
        Assert.Equal(distance, race.racer.PassDistance);

        // Resume closes the pause; the race goes on after its count of three.
        Commands.Run("click NewViewPause(Clone)/btnResume");
        Engine.Run(4f);
        Assert.Null(Engine.FindPath("NewViewPause(Clone)", false));
        Assert.InRange(race.heroRegister.totalTime, time + 0.5f, time + 1.5f);
        Assert.True(race.racer.PassDistance > distance);
    }

    /// <summary>The repair panel, opened on the current car after a race took 10 off its state, with a timed repair started.</summary>
    private static CarInfo StartRepair()
    {
        Game.Start("TestScene");
        Engine.Step();
        CarInfo car = CarInfoManager.GetCurrentCarInfo();
        car.CarState -= 10;
        GameObject panel = (GameObject)Object.Instantiate(Resources.Load("Test/Repair"));
        RepairManager repair = panel.AddComponent<RepairManager>();
        repair.repairLabel = new GameObject[0];
        repair.finishLabel = new GameObject[0];
        repair.Init(car, null, null);
        Commands.Run("click Repair(Clone)/btn_TimeRepair");
        Assert.Equal(repairState.repair_ing, car.RepairState);
        return car;
    }

    [Fact]
    public void FinishingARepairWithCoinsTakesThemAndRestoresTheCar()
    {
        CarInfo car = StartRepair();
        int coins = GameSettings.CountCoin;
        Commands.Run("click Repair(Clone)/btn_TimeRepair");
        Assert.Equal(coins - car.RepairCoin, GameSettings.CountCoin);
        Assert.Equal(100, car.CarState);
        Assert.Equal(repairState.noNeedRepair, car.RepairState);
    }

    [Fact]
    public void WithTooFewCoinsTheRepairGoesOnUnpaid()
    {
        CarInfo car = StartRepair();
        GameSettings.CountCoin = car.RepairCoin - 1;
        Commands.Run("click Repair(Clone)/btn_TimeRepair");
        Assert.Equal(car.RepairCoin - 1, GameSettings.CountCoin);
        Assert.Equal(90, car.CarState);
        Assert.Equal(repairState.repair_ing, car.RepairState);
    }
}
