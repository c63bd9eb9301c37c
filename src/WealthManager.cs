/// <summary>
/// The player's wealth: what each good the player holds is worth (WealthInfoData), added up, and
/// the wealth level it reaches (WealthLevelData).
/// </summary>
public class WealthManager
{
    /// <summary>
    /// The last level whose wealthBegin is not above the player's wealth, 0 to 9.
    /// </summary>
    public static int GetWealthLevel()
    {
        int wealth = 0;
        foreach (WealthInfo info in WealthInfoData.datas)
        {
            wealth += info.wealth * GetGoodCount(info.goodID);
        }
        int level = 0;
        for (int i = 0; i < WealthLevelData.datas.Length; i++)
        {
            if (WealthLevelData.datas[i].wealthBegin <= wealth)
            {
                level = i;
            }
        }
        return level;
    }

    /// <summary>
    /// How many of the shop's good goodId the player holds: a coin good counts the coins in the
    /// purse, an N2O good the bottles, a car the car if unlocked, a paint the cars that have it.
    /// </summary>
    private static int GetGoodCount(int goodId)
    {
        string shopType = ShopInfoData.datas[goodId].ShopType;
        if (shopType == ShopInfoManager.ShopType.SHOP_COIN.ToString())
        {
            return GameSettings.CountCoin;
        }
        if (shopType == ShopInfoManager.ShopType.SHOP_N2O.ToString())
        {
            return GameSettings.CountN2O;
        }
        int count = 0;
        foreach (CarInfo car in CarInfoData.datas)
        {
            if (car.BuyShopInfo.Id == goodId && !car.IsLocked)
            {
                count++;
            }
            foreach (PaintInfo paint in car.PaintArray)
            {
                if (paint.ShopInfo.Id == goodId && !paint.IsLocked)
                {
                    count++;
                }
            }
        }
        return count;
    }
}
