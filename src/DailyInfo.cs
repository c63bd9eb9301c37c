/// <summary>
/// One day's sign-in reward, as DailyInfoData builds it: a reward of type RewardType and
/// amount Amount, and Amount2 beside it. Type 1 is Amount coins; type 2 the car whose id is
/// Amount, or Amount2 coins for a car the player has already; type 4 Amount N2O bottles.
/// </summary>
public class DailyInfo
{
    private int mDay;
    private int mGID;
    private string mPicture;
    private int mRewardType;
    private int mAmount;
    private int mAmount2;

    public DailyInfo(int day, int gid, string picture, int rewardType, int amount, int amount2)
    {
        this.mDay = day;
        this.mGID = gid;
        this.mPicture = picture;
        this.mRewardType = rewardType;
        this.mAmount = amount;
        this.mAmount2 = amount2;
    }

    public int Day { get { return mDay; } }
    public int GID { get { return mGID; } }
    public string Picture { get { return mPicture; } }
    public int RewardType { get { return mRewardType; } }
    public int Amount { get { return mAmount; } }
    public int Amount2 { get { return mAmount2; } }

    /// <summary>
    /// Grants the reward times times (2 doubles it). Coins and N2O are multiplied by the wealth
    /// level's multiple, which the sign-in screen shows beside the rewards.
    /// </summary>
    public void Obtain(int times)
    {
        float multiples = WealthLevelData.datas[WealthManager.GetWealthLevel()].multiples;
        for (int i = 0; i < times; i++)
        {
            if (mRewardType == 1)
            {
                GameSettings.AddCountCoin((int)(mAmount * multiples));
            }
            else if (mRewardType == 2)
            {
                CarInfo car = CarInfoManager.GetCarInfoById(mAmount);
                if (car.IsLocked)
                {
                    car.UnlockCarImmediately(null);
                }
                else
                {
                    GameSettings.AddCountCoin((int)(mAmount2 * multiples));
                }
            }
            else if (mRewardType == 4)
            {
                GameSettings.AddCountN2O((int)(mAmount * multiples));
            }
        }
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
    }
}
