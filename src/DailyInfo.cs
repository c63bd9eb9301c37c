/// <summary>
/// One day's sign-in reward, as DailyInfoData builds it: a reward of type RewardType and
/// amount Amount, and Amount2 beside it.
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
}
