/// <summary>
/// Describes one upgrade level of a car: its stats, its experience coin value and the ids of two
/// shop entries. Max speed is reduced at construction by a value read from the ad controller. Each
/// read of UpgradeBuyInfo builds a fresh purchase record that takes the price of both shop entries
/// and every other detail from the max-speed entry.
/// </summary>
public class UpgradeInfo
{
	private int mId;

	private int mGID;

	private int mCarId;

	private int mLevel;

	private int mMaxSpeed;

	private int mAccele;

	private int mMaxSpeedShopInfoId;

	private int mAcceleShopInfoId;

	private int mEXPCoin;

	private BuyInfo mUpgradeBuyInfo;

	public int Id
	{
		get
		{
			return mId;
		}
	}

	public int GID
	{
		get
		{
			return mGID;
		}
	}

	public int EXPCoin
	{
		get
		{
			return mEXPCoin;
		}
	}

	public int CarId
	{
		get
		{
			return mCarId;
		}
	}

	public int Level
	{
		get
		{
			return mLevel;
		}
	}

	public int MaxSpeed
	{
		get
		{
			return mMaxSpeed;
		}
	}

	public int Accele
	{
		get
		{
			return mAccele;
		}
	}

	public float RealAccele
	{
		get
		{
			// Division is in float: an mAccele of 25 gives 3.0, and an mAccele of 0 gives
			// Infinity.
			return 75f / mAccele;
		}
	}

	public ShopInfo MaxSpeedShopInfo
	{
		get
		{
			return ShopInfoData.datas[mMaxSpeedShopInfoId];
		}
	}

	public ShopInfo AcceleShopInfo
	{
		get
		{
			return ShopInfoData.datas[mAcceleShopInfoId];
		}
	}

	public BuyInfo UpgradeBuyInfo
	{
		get
		{
			// Price is the sum of both entries' PharseCurrency, for example 100 + 50 = 150.
			mUpgradeBuyInfo = new BuyInfo(mMaxSpeedShopInfoId, MaxSpeedShopInfo.GID, string.Empty, MaxSpeedShopInfo.PharseType.Id, MaxSpeedShopInfo.PharseCurrency + AcceleShopInfo.PharseCurrency, MaxSpeedShopInfo.GoodType.Id, MaxSpeedShopInfo.GoodAmountOrId, null, MaxSpeedShopInfo.HintId);
			// Format slot {0} receives the car name and {1} the level.
			mUpgradeBuyInfo.Name = string.Format(i18n.GetString(MaxSpeedShopInfo.GoodNameId), CarInfoManager.GetCarInfoById(mCarId).CarName, mLevel);
			mUpgradeBuyInfo.Desc = string.Format(i18n.GetString(MaxSpeedShopInfo.HintId), CarInfoManager.GetCarInfoById(mCarId).CarName, mLevel);
			return mUpgradeBuyInfo;
		}
	}

	public UpgradeInfo(int id, int gid, int carId, int level, int maxSpeed, int accele, int maxSpeedShopInfoId, int acceleShopInfoId, int EXPCoin)
	{
		mId = id;
		mGID = gid;
		mCarId = carId;
		mLevel = level;
		// Reads subSpeed only here, truncated to int, so later changes to it leave mMaxSpeed
		// unchanged.
		mMaxSpeed = maxSpeed - (int)AdController.instance.subSpeed;
		mAccele = accele;
		mMaxSpeedShopInfoId = maxSpeedShopInfoId;
		mAcceleShopInfoId = acceleShopInfoId;
		mEXPCoin = EXPCoin;
	}
}
