using System;
using UnityEngine;

/// <summary>
/// Buys goods described by a BuyInfo. A price in coins, N2O or EXP coins is taken from the purse
/// in GameSettings and the goods are granted at once; a purse that holds too little refuses and
/// grants nothing. A price in money goes to the store through PaymentTool and the pay SDK, and
/// the goods are granted only when the store answers paid.
/// </summary>
public class BuyInfoModel
{
    /// <summary>
    /// The kinds of TypeInfoData, as the shop rows use them for prices and goods.
    /// </summary>
    public const int TYPE_MONEY = 0;
    public const int TYPE_COIN = 1;
    public const int TYPE_CAR = 2;
    public const int TYPE_N2O = 3;
    public const int TYPE_PAINT = 4;
    public const int TYPE_CHAPTER = 6;
    public const int TYPE_TICKET = 7;
    public const int TYPE_GIFT = 8;
    public const int TYPE_EXPCOIN = 9;

    /// <summary>
    /// faceId names the screen that sells (the pay SDK's position), levelId the level it is
    /// bought for. A refused purchase is told with a toast.
    /// </summary>
    public static void Buy(BuyInfo info, int faceId, int levelId, AbstractController controller, Constant.VoidStringDelegate onSuccess)
    {
        Buy(info, faceId, levelId, controller, onSuccess, null, true);
    }

    public static void Buy(BuyInfo info, int faceId, int levelId, AbstractController controller, Constant.VoidStringDelegate onSuccess, Action onFail, bool showHint)
    {
        if (info.TypeCurrency == TYPE_MONEY)
        {
            PaymentTool.PurchaseProduct(info.Name, faceId, levelId, sku =>
            {
                string result = GetItem(info);
                if (onSuccess != null)
                {
                    onSuccess(result);
                }
            }, onFail);
            Adunion4Unity.Instance.Pay(info.Id, faceId.ToString());
            return;
        }
        if (!Pay(info.TypeCurrency, info.Currency))
        {
            if (showHint)
            {
                ToastWidget.Toast(null == controller ? null : controller.gameObject, string.Format(i18n.GetString(642), TypeInfoData.datas[info.TypeCurrency].TypeName));
            }
            if (onFail != null)
            {
                onFail();
            }
            return;
        }
        string got = GetItem(info);
        if (onSuccess != null)
        {
            onSuccess(got);
        }
    }

    private static bool Pay(int typeCurrency, int price)
    {
        switch (typeCurrency)
        {
            case TYPE_N2O:
                if (GameSettings.CountN2O < price)
                {
                    return false;
                }
                GameSettings.CountN2O -= price;
                return true;
            case TYPE_EXPCOIN:
                return GameSettings.SubCountEXPCoin(price);
            default:
                return GameSettings.SubCountCoin(price);
        }
    }

    /// <summary>
    /// Grants the goods of a paid purchase and returns its shop id as text, as the store hands
    /// it back. An exam ticket is recorded by the result screen itself (LevelInfoManager.BuyExam).
    /// </summary>
    public static string GetItem(BuyInfo info)
    {
        switch (info.TypeItem)
        {
            case TYPE_COIN:
                GameSettings.AddCountCoin(info.ItemCount);
                break;
            case TYPE_CAR:
                CarInfoManager.GetCarInfoById(info.Item).UnlockCarImmediately(info.Id.ToString());
                break;
            case TYPE_N2O:
                GameSettings.AddCountN2O(info.ItemCount);
                break;
            case TYPE_EXPCOIN:
                GameSettings.AddCountEXPCoin(info.ItemCount);
                break;
            case TYPE_CHAPTER:
                ChapterInfoData.datas[info.Id - ShopInfoData.GOOD_CPT_1].UnlockChapterImmidietly(null);
                break;
            case TYPE_GIFT:
                GetGift(ShopInfoData.datas[info.Id]);
                break;
        }
        return info.Id.ToString();
    }

    /// <summary>
    /// A gift pack holds coins and N2O; once got it is not offered again.
    /// </summary>
    private static void GetGift(ShopInfo gift)
    {
        GameSettings.AddCountCoin(gift.GoodAmountOrId);
        if (gift.GoodType2.Id == TYPE_N2O)
        {
            GameSettings.AddCountN2O(gift.GoodAmountOrId2);
        }
        gift.IsGot = true;
    }

    /// <summary>
    /// The store's answer to "restore purchases": the shop id of a purchase made before, whose
    /// goods are granted again.
    /// </summary>
    public static void restore(string sku)
    {
        GetItem(ShopInfoData.datas[int.Parse(sku)].BuyInfo);
    }
}
