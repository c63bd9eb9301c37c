using UnityEngine;
using Xunit;

public class BuyTests
{
    [Fact]
    public void ACoinCarIsBoughtWithEnoughCoinsAndNotWithTooFew()
    {
        Game.Start("TestScene");
        CarInfo tesla = CarInfoManager.GetCarInfoById(CarInfoData.CAR_TESLA);
        int bought = 0;
        tesla.UnlockCar(null, go => bought++);
        Assert.True(tesla.IsLocked);
        Assert.Equal(GameData.VAL_INIT_COIN, GameSettings.CountCoin);

        GameSettings.AddCountCoin(20000);
        tesla.UnlockCar(null, go => bought++);
        Assert.False(tesla.IsLocked);
        Assert.Equal(1, bought);
        Assert.Equal(GameData.VAL_INIT_COIN + 20000 - tesla.BuyShopInfo.PharseCurrency, GameSettings.CountCoin);
    }

    [Fact]
    public void AMoneyCarStaysLockedUnlessTheStoreAnswersPaid()
    {
        Game.Start("TestScene");
        CarInfo porsche = CarInfoManager.GetCarInfoById(CarInfoData.CAR_PSCH911);
        int bought = 0;
        porsche.UnlockCar(null, go => bought++);
        Engine.Step();
        Assert.True(porsche.IsLocked);
        Assert.Equal(0, bought);
        Assert.Equal(GameData.VAL_INIT_COIN, GameSettings.CountCoin);

        PayCallTorraRia.AnswerPaid = true;
        porsche.UnlockCar(null, go => bought++);
        Engine.Step();
        Assert.False(porsche.IsLocked);
        Assert.Equal(1, bought);
    }

    [Fact]
    public void TheTrialHasEnded()
    {
        Assert.True(Constant.IsDeadTime());
    }
}
