using System;
using UnityEngine;

/// <summary>
/// The gift popup: a gift pack offered for its price, or a video bag whose coins and N2O come
/// for watching a video. Close or Escape removes it.
/// </summary>
public class GiftDialogController : AbstractController
{
    public UILabel labelTitle;
    public UILabel labelDesc;
    public LabelButtonWidget btnBuy;
    public ImageButtonWidget btnClose;

    private ShopInfo gift;
    private int bagCoin;
    private int bagN2O;

    void Start()
    {
        PushView(this);
        btnClose.SetDelegate(Back);
    }

    public void ShowGift(ShopInfo info)
    {
        gift = info;
        labelTitle.text = info.BuyInfo.Name;
        labelDesc.text = info.BuyInfo.Desc;
        btnBuy.SetLabel(string.Format("{0:0.00}", info.PharseCurrency / 100f));
        btnBuy.SetDelegate(BuyGift);
    }

    private void BuyGift(GameObject button)
    {
        BuyInfoModel.Buy(gift.BuyInfo, 1, 9999, this, GiftGot);
    }

    private void GiftGot(string msg)
    {
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
        Remove();
    }

    public void ShowVideoBag(int coin, int n2o)
    {
        bagCoin = coin;
        bagN2O = n2o;
        labelTitle.text = i18n.GetString(643);
        labelDesc.text = string.Format(i18n.GetString(644), coin, n2o);
        btnBuy.SetLabel(i18n.GetString(52));
        btnBuy.SetDelegate(WatchVideo);
    }

    private void WatchVideo(GameObject button)
    {
        AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd06, 9999, new Action<bool, PushType, AdPlayResultCode, int>(VideoWatched));
    }

    /// <summary>
    /// A video watched to its end pays the bag; a skipped one pays nothing.
    /// </summary>
    private void VideoWatched(bool isWatched, PushType type, AdPlayResultCode code, int times)
    {
        if (!isWatched)
        {
            return;
        }
        GameSettings.AddCountCoin(bagCoin);
        GameSettings.AddCountN2O(bagN2O);
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
        Remove();
    }

    public override void Back(GameObject button)
    {
        Remove();
    }
}
