using UnityEngine;

/// <summary>
/// One pack of the store's goods, as the N2O pause shows it: its name, how much it holds and its
/// price on the buy button. The pack is bought as the store buys it (BuyInfoModel.Buy); once it
/// is got, the screen's resume runs, so the race goes on with the new bottles.
/// </summary>
public class ItemNewStoreGoodsWidget : AbstractWidget
{
    /// <summary>
    /// The screen that sells, as the pay SDK is told it: the level's (StoreN20Manager's
    /// interFaceID 4).
    /// </summary>
    private const int FACE_ID = 4;

    public UILabel labelName;
    public UILabel labelCount;
    public LabelButtonWidget btnBuy;

    private AbstractController parentController;
    private ShopInfo shopInfo;
    private UIEventListener.VoidDelegate delResume;

    /// <summary>
    /// Shows the pack info, the index-th of its shop, for the screen parent; delResume runs once
    /// the pack is got.
    /// </summary>
    public void Init(AbstractController parent, ShopInfo info, int index, UIEventListener.VoidDelegate delResume)
    {
        this.parentController = parent;
        this.shopInfo = info;
        this.delResume = delResume;
        labelName.text = i18n.GetString(info.GoodNameId);
        labelCount.text = "x" + info.GoodAmountOrId;
        // A price in money is kept in cents.
        if (info.PharseType.Id == BuyInfoModel.TYPE_MONEY)
        {
            btnBuy.SetLabel(string.Format("{0:0.00}", info.PharseCurrency / 100f));
        }
        else
        {
            btnBuy.SetLabel(info.PharseCurrency.ToString());
        }
        btnBuy.SetDelegate(Buy);
    }

    private void Buy(GameObject button)
    {
        BuyInfoModel.Buy(shopInfo.BuyInfo, FACE_ID, LevelInfoManager.GetSelectedLevelInfo().Id, parentController, BuySuccess);
    }

    private void BuySuccess(string msg)
    {
        delResume(null);
    }
}
