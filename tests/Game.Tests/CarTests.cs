/*
 * Checks CarInfoManager's car cycling, CarInfo's coin upgrades, the daily sign-in rewards and the
 * repair state, with each test starting a fresh game from the test scene. The upgrade test counts
 * the callback that UpgradeCarByCoin runs on success, then compares the coin balance with the
 * summed level prices.
 */
using UnityEngine;
using Xunit;

public class CarTests
{
    [Fact]
    public void ChangingCarComesRoundAtBothEndsOfTheList()
    {
        Game.Start("TestScene");
        Assert.Equal(0, CarInfoManager.GetCurrentCarInfo().Id);
        // From car 0, stepping back wraps to the last Id, and stepping forward from there wraps
        // back to 0.
        CarInfoManager.ChangeCar(-1);
        Assert.Equal(CarInfoData.datas.Length - 1, CarInfoManager.GetCurrentCarInfo().Id);
        CarInfoManager.ChangeCar(+1);
        Assert.Equal(0, CarInfoManager.GetCurrentCarInfo().Id);
    }

    [Fact]
    public void UpgradingWithCoinsRaisesBothLevelsUpToTheLastAndNoFurther()
    {
        Game.Start("TestScene");
        // Gives the scene an AdController while UpgradeCarByCoin runs.
        new GameObject("AdController").AddComponent<AdController>();
        CarInfo car = CarInfoManager.GetCurrentCarInfo();
        int upgrades = 0;
        // Seven tries against five upgrade steps: the last two are refused and never run the
        // callback, so both levels stop at UpgradeInfos.Length - 1.
        for (int i = 0; i < 7; i++)
        {
            car.UpgradeCarByCoin(null, go => upgrades++);
        }
        Assert.Equal(5, upgrades);
        Assert.Equal(car.UpgradeInfos.Length - 1, car.CurrentMaxSpeedLevel);
        Assert.Equal(car.UpgradeInfos.Length - 1, car.CurrentAcceleLevel);
        // Levels 1-3 cost 400 + 400 coins, levels 4-5 900 + 900.
        Assert.Equal(GameData.VAL_INIT_COIN - 6000, GameSettings.CountCoin);
    }

    [Fact]
    public void ASignInDayGrantsItsRewardAndTwiceAsMuchWithTwo()
    {
        Game.Start("TestScene");
        // Obtain(1) adds 2000 coins and Obtain(2) then adds 4000 more, so the balance ends 6000
        // above the start.
        DailyInfoData.datas[DailyInfoData.DAY_1].Obtain(1);
        Assert.Equal(GameData.VAL_INIT_COIN + 2000, GameSettings.CountCoin);
        DailyInfoData.datas[DailyInfoData.DAY_1].Obtain(2);
        Assert.Equal(GameData.VAL_INIT_COIN + 6000, GameSettings.CountCoin);
    }

    [Fact]
    public void ADamagedCarNeedsRepairUntilItsStateIsBackAt100()
    {
        Game.Start("TestScene");
        CarInfo car = CarInfoManager.GetCurrentCarInfo();
        Assert.Equal(repairState.noNeedRepair, car.RepairState);
        // Any state below 100 switches the car to needRepair.
        car.CarState -= 10;
        Assert.Equal(repairState.needRepair, car.RepairState);
        car.RepairState = repairState.repair_ing;
        car.CarState = 100;
        Assert.Equal(repairState.noNeedRepair, car.RepairState);

        // A timed repair that ended while the game was closed left the car sound; damage counts from 100.
        car.CarState = 90;
        car.RepairState = repairState.repair_ing;
        car.RepairTime = System.DateTime.Now.AddMinutes(-1).ToString();
        // The ended repair makes the read give 100, so 100 - 10 stores 90, and the damage marks
        // the car needRepair again.
        car.CarState -= 10;
        Assert.Equal(90, car.CarState);
        Assert.Equal(repairState.needRepair, car.RepairState);
    }
}
