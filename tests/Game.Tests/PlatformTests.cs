using UnityEngine;
using Xunit;

public class PlatformTests
{
    [Fact]
    public void AMoneyPurchaseIsAnsweredUnpaidAndOnlyATestCanMakeItPaid()
    {
        Game.Start("TestScene");
        string paid = null;
        int failed = 0;
        PaymentTool.PurchaseProduct("GOOD_COIN_1", 1, 0, sku => paid = sku, () => failed++);
        Adunion4Unity.Instance.Pay(0);
        Engine.Step();
        Assert.Null(paid);
        Assert.Equal(1, failed);

        PayCallTorraRia.AnswerPaid = true;
        PaymentTool.PurchaseProduct("GOOD_COIN_1", 1, 0, sku => paid = sku, () => failed++);
        Adunion4Unity.Instance.Pay(0);
        Engine.Step();
        Assert.Equal("0", paid);
        Assert.Equal(1, failed);
    }

    [Fact]
    public void AnAdVideoIsWatchedToItsEndAndRewarded()
    {
        Game.Start("TestScene");
        bool watched = false;
        AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd03, 9999, (ok, type, code, n) => watched = ok);
        Engine.Step();
        Assert.True(watched);

        watched = false;
        AdVedioCallBack.isvideo = 1;
        AdVedioCallBack.Instance.SetCallback((ok, type, code, n) => watched = ok);
        Adunion4Unity.Instance.ShowVideoAd("VideoAd03");
        Engine.Step();
        Assert.True(watched);
        Assert.Equal(1, PlayerInfoData.AllVideoTimes);
    }
}
