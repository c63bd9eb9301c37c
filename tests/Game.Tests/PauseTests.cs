/*
 * Checks pausing and resuming a race, and the result screen's timed repair, by driving UI clicks
 * through Commands and advancing simulated time with Engine. StartRepair brings every repair test
 * to the same point: a finished race, the current car at state 90, and a timed repair started by a
 * first click on the repair button. Each repair test then clicks that same button again. That
 * second click pays to finish the repair when coins suffice, and leaves the repair running when
 * they don't.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
    /// <summary>
    /// The same button both starts the timed repair and, clicked again while it runs, finishes it
    /// with coins.
    /// </summary>
    private const string Repair = "NewViewResult(Clone)/repairM/btn_TimeRepair";

    [Fact]
    public void PauseHoldsTheRaceAndResumeGoesOnFromWhereItWas()
    {
        RaceManager race = Game.Race(18, 8f);
        Commands.Run("click RaceUI/btnPause");
        // These values are read right after the pause, so any change over the next 5 s would mean
        // the race kept running.
        float time = race.heroRegister.totalTime;
        float distance = race.racer.PassDistance;
        Engine.Run(5f);
        Assert.Equal(time, race.heroRegister.totalTime);
        Assert.Equal(distance, race.racer.PassDistance);

        // Resume closes the pause; the race goes on after its count of three.
        Commands.Run("click NewViewPause(Clone)/btnResume");
        // The asserted window of 0.5 to 1.5 s leaves room for the count plus about one second of
        // racing within these 4 s.
        Engine.Run(4f);
        Assert.Null(Engine.FindPath("NewViewPause(Clone)", false));
        Assert.InRange(race.heroRegister.totalTime, time + 0.5f, time + 1.5f);
        Assert.True(race.racer.PassDistance > distance);
    }

    /// <summary>The result screen's repair panel, opened after a race on the current car, 10 off its state, with a timed repair started.</summary>
    private static CarInfo StartRepair()
    {
        Game.Finish(Game.Race(0), 20f);
        CarInfo car = CarInfoManager.GetCurrentCarInfo();
        car.CarState = 90;
        Object.FindObjectOfType<NewResultView>().GoToRepair();
        Commands.Run("click " + Repair);
        // This guard makes sure the callers begin from a running repair, not from a finished one
        // or one that never started.
        Assert.Equal(repairState.repair_ing, car.RepairState);
        return car;
    }

    [Fact]
    public void FinishingARepairWithCoinsTakesThemAndRestoresTheCar()
    {
        CarInfo car = StartRepair();
        int coins = GameSettings.CountCoin;
        Commands.Run("click " + Repair);
        Assert.Equal(coins - car.RepairCoin, GameSettings.CountCoin);
        Assert.Equal(100, car.CarState);
        Assert.Equal(repairState.noNeedRepair, car.RepairState);
    }

    [Fact]
    public void WithTooFewCoinsTheRepairGoesOnUnpaid()
    {
        CarInfo car = StartRepair();
        // The balance is one coin short of the price, so the second click cannot pay.
        GameSettings.CountCoin = car.RepairCoin - 1;
        Commands.Run("click " + Repair);
        // No coins are taken, the car stays at 90 and the repair keeps running.
        Assert.Equal(car.RepairCoin - 1, GameSettings.CountCoin);
        Assert.Equal(90, car.CarState);
        Assert.Equal(repairState.repair_ing, car.RepairState);
    }
}
