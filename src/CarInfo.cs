/// <summary>
/// One car of the catalogue, as CarInfoData builds it.
/// </summary>
public class CarInfo
{
    private int mId;
    private int mGID;
    private int mNameStringId;
    private int mClassIndex;
    private string mAlias;
    private int mBuyShopIndex;
    private int mTryShopIndex;
    private int mBuyType;
    private int mVideoTimesOrEXPCoin;
    private int mUnlockLevel;
    private string mCarSpriteName;
    private int mRepairCoin;

    /// <summary>
    /// buyType 0 buys the car in the shop, 1 unlocks it by watching videoTimesOrEXPCoin videos
    /// once level unlockLevel is passed, 2 buys it with videoTimesOrEXPCoin EXP coins.
    /// </summary>
    public CarInfo(int id, int gid, int nameStringId, int classIndex, string alias, int buyShopIndex, int tryShopIndex,
        int buyType, int videoTimesOrEXPCoin, int unlockLevel, string carSpriteName, int repairCoin)
    {
        this.mId = id;
        this.mGID = gid;
        this.mNameStringId = nameStringId;
        this.mClassIndex = classIndex;
        this.mAlias = alias;
        this.mBuyShopIndex = buyShopIndex;
        this.mTryShopIndex = tryShopIndex;
        this.mBuyType = buyType;
        this.mVideoTimesOrEXPCoin = videoTimesOrEXPCoin;
        this.mUnlockLevel = unlockLevel;
        this.mCarSpriteName = carSpriteName;
        this.mRepairCoin = repairCoin;
    }

    public int Id { get { return mId; } }

    public string CarName { get { return i18n.GetString(mNameStringId); } }
}
