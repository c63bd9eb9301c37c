/// <summary>
/// One driver rank of the exam ladder, as GradeInfoData builds it.
/// </summary>
public class GradeInfo
{
    public int mId;
    /// <summary>
    /// The level id of this rank's exam race.
    /// </summary>
    public int mLevelId;
    public string mGradeName;
    /// <summary>
    /// The coin price of this rank's exam ticket.
    /// </summary>
    public int mCostCoin;
    public int mRewardCoins;
    public int mRewardEXPCoin;
    public string mComeOnWords;
    public string mDescribe;
    public string mGradeIconName;

    public GradeInfo(int id, int levelId, string gradeName, int costCoin, int rewardCoins, int rewardEXPCoin, string comeOnWords, string describe, string gradeIconName)
    {
        this.mId = id;
        this.mLevelId = levelId;
        this.mGradeName = gradeName;
        this.mCostCoin = costCoin;
        this.mRewardCoins = rewardCoins;
        this.mRewardEXPCoin = rewardEXPCoin;
        this.mComeOnWords = comeOnWords;
        this.mDescribe = describe;
        this.mGradeIconName = gradeIconName;
    }
}
