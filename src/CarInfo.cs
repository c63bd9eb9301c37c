using System;
using UnityEngine;

/// <summary>
/// One car of the catalogue, as CarInfoData builds it. What the player did with the car (bought,
/// upgraded, painted, damaged) is saved in PlayerPrefs under keys ending in the car's id, and is
/// read on every access.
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
    private PaintInfo[] mPaintArray;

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

    public int GID { get { return mGID; } }

    public string CarName { get { return i18n.GetString(mNameStringId); } }

    /// <summary>
    /// The name of the car's model.
    /// </summary>
    public string Alias { get { return mAlias; } }

    public string CarSpriteName { get { return mCarSpriteName; } }

    public ClassTypeInfo ClassType { get { return ClassTypeInfoData.datas[mClassIndex]; } }

    /// <summary>
    /// 0 shop, 1 videos, 2 EXP coins.
    /// </summary>
    public int BuyType { get { return mBuyType; } }

    /// <summary>
    /// The videos to watch (BuyType 1) or the EXP coins to pay (BuyType 2) for the car.
    /// </summary>
    public int VideoTimesOrEXPCoin { get { return mVideoTimesOrEXPCoin; } }

    public ShopInfo BuyShopInfo { get { return ShopInfoData.datas[mBuyShopIndex]; } }

    /// <summary>
    /// The level to pass before videos count towards a BuyType 1 car; -1 for the other cars.
    /// </summary>
    public int UnlockLevel { get { return mUnlockLevel; } }

    /// <summary>
    /// The videos watched so far towards a BuyType 1 car.
    /// </summary>
    public int VideoTimes
    {
        get { return PlayerPrefs.GetInt("CarVideoTimes" + mId, 0); }
        set { PlayerPrefs.SetInt("CarVideoTimes" + mId, value); }
    }

    /// <summary>
    /// A car whose shop price is 0 is the player's from the start; any other stays locked until
    /// it is unlocked.
    /// </summary>
    public bool IsLocked
    {
        get { return PlayerPrefs.GetInt("CarLocked" + mId, BuyShopInfo.PharseCurrency == 0 ? 0 : 1) == 1; }
    }

    /// <summary>
    /// Makes the car the player's once it is paid for; result is what the purchase handed back
    /// (see BuyInfoModel.GetItem), null when the car is a gift.
    /// </summary>
    public void UnlockCarImmediately(string result)
    {
        PlayerPrefs.SetInt("CarLocked" + mId, 0);
    }

    /// <summary>
    /// Buys the car at its shop price through BuyInfoModel; once paid it is unlocked and
    /// onSuccess runs. An unpaid or refused purchase changes nothing.
    /// </summary>
    public void UnlockCar(AbstractController controller, UIEventListener.VoidDelegate onSuccess)
    {
        BuyInfoModel.Buy(BuyShopInfo.BuyInfo, 2, 9999, controller, result =>
        {
            UnlockCarImmediately(result);
            onSuccess(null);
        });
    }

    /// <summary>
    /// The car's levels, 0 to 5; the level of each upgrade indexes them.
    /// </summary>
    public UpgradeInfo[] UpgradeInfos { get { return UpgradeInfoData.datas[mId]; } }

    public int CurrentMaxSpeedLevel
    {
        get { return PlayerPrefs.GetInt("CarMaxSpeedLevel" + mId, 0); }
    }

    public int CurrentAcceleLevel
    {
        get { return PlayerPrefs.GetInt("CarAcceleLevel" + mId, 0); }
    }

    /// <summary>
    /// Raises top speed and acceleration one level together, bought through BuyInfoModel for the
    /// coin price of both (UpgradeInfo.UpgradeBuyInfo), then calls onSuccess. At the last level
    /// nothing changes; short of coins, controller (the screen that asked) shows the refusal.
    /// </summary>
    public void UpgradeCarByCoin(AbstractController controller, UIEventListener.VoidDelegate onSuccess)
    {
        Upgrade(CurrentMaxSpeedLevel, (level, paid) => BuyInfoModel.Buy(UpgradeInfos[level].UpgradeBuyInfo, 2, 9999, controller, paid), true, true, onSuccess);
    }

    /// <summary>
    /// As UpgradeCarByCoin, paying the level's EXP coins (UpgradeInfo.EXPCoin).
    /// </summary>
    public void UpgradeCarByEXPCoin(AbstractController controller, UIEventListener.VoidDelegate onSuccess)
    {
        Upgrade(CurrentMaxSpeedLevel, (level, paid) =>
        {
            if (GameSettings.SubCountEXPCoin(UpgradeInfos[level].EXPCoin))
            {
                paid(null);
            }
        }, true, true, onSuccess);
    }

    /// <summary>
    /// Raises top speed alone one level, for the coin price of the level's speed offer.
    /// </summary>
    public void UpgradeCarMaxSpeed(AbstractController controller, UIEventListener.VoidDelegate onSuccess)
    {
        Upgrade(CurrentMaxSpeedLevel, (level, paid) => BuyInfoModel.Buy(UpgradeInfos[level].MaxSpeedShopInfo.BuyInfo, 2, 9999, controller, paid), true, false, onSuccess);
    }

    /// <summary>
    /// Raises acceleration alone one level, for the coin price of the level's acceleration offer.
    /// </summary>
    public void UpgradeCarAccele(AbstractController controller, UIEventListener.VoidDelegate onSuccess)
    {
        Upgrade(CurrentAcceleLevel, (level, paid) => BuyInfoModel.Buy(UpgradeInfos[level].AcceleShopInfo.BuyInfo, 2, 9999, controller, paid), false, true, onSuccess);
    }

    /// <summary>
    /// Offers the next level above current to pay, which calls back once its price is paid, and
    /// then raises the chosen upgrades to it.
    /// </summary>
    private void Upgrade(int current, Action<int, Constant.VoidStringDelegate> pay, bool maxSpeed, bool accele, UIEventListener.VoidDelegate onSuccess)
    {
        if (current >= UpgradeInfos.Length - 1)
        {
            return;
        }
        int level = current + 1;
        pay(level, result =>
        {
            if (maxSpeed)
            {
                PlayerPrefs.SetInt("CarMaxSpeedLevel" + mId, level);
            }
            if (accele)
            {
                PlayerPrefs.SetInt("CarAcceleLevel" + mId, level);
            }
            onSuccess(null);
        });
    }

    /// <summary>
    /// The car's rating on its tile: its top speed and acceleration at their current levels,
    /// added.
    /// </summary>
    public static int GetCarPerformance(CarInfo info)
    {
        return info.UpgradeInfos[info.CurrentMaxSpeedLevel].MaxSpeed + info.UpgradeInfos[info.CurrentAcceleLevel].Accele;
    }

    /// <summary>
    /// The car's own copies of the paints PaintInfoData sells, 0 to _CAR_PAINT_MAX - 1.
    /// </summary>
    public PaintInfo[] PaintArray
    {
        get
        {
            if (mPaintArray == null)
            {
                mPaintArray = new PaintInfo[PaintInfoData._CAR_PAINT_MAX];
                for (int i = 0; i < mPaintArray.Length; i++)
                {
                    mPaintArray[i] = new PaintInfo(PaintInfoData.datas[i], mId);
                }
            }
            return mPaintArray;
        }
    }

    /// <summary>
    /// The paint chosen for the car, locked or not: a locked one can be tried on in the garage.
    /// </summary>
    public PaintInfo GetCurrentSelectedPaint()
    {
        return PaintArray[PlayerPrefs.GetInt("CarPaint" + mId, 0)];
    }

    public void ChangePaint(int index)
    {
        PlayerPrefs.SetInt("CarPaint" + mId, index);
    }

    /// <summary>
    /// 0 (wrecked) to 100 (sound). Back at 100 the car needs no repair; below 100 a car that
    /// needed none now needs one, while a repair under way goes on. A timed repair that has ended
    /// left the car at 100, and what is set after counts from there.
    /// </summary>
    public int CarState
    {
        get
        {
            EndRepairIfDue();
            return PlayerPrefs.GetInt("CarState" + mId, 100);
        }
        set
        {
            EndRepairIfDue();
            PlayerPrefs.SetInt("CarState" + mId, value);
            if (value >= 100)
            {
                RepairState = repairState.noNeedRepair;
            }
            else if (RepairState == repairState.noNeedRepair)
            {
                RepairState = repairState.needRepair;
            }
        }
    }

    public repairState RepairState
    {
        get
        {
            EndRepairIfDue();
            return (repairState)PlayerPrefs.GetInt("CarRepairState" + mId, (int)repairState.noNeedRepair);
        }
        set { PlayerPrefs.SetInt("CarRepairState" + mId, (int)value); }
    }

    /// <summary>
    /// A timed repair whose deadline has passed has ended, wherever the player was then: the car
    /// is sound and needs no repair.
    /// </summary>
    private void EndRepairIfDue()
    {
        if ((repairState)PlayerPrefs.GetInt("CarRepairState" + mId, (int)repairState.noNeedRepair) == repairState.repair_ing && DateTime.Compare(DateTime.Now, DateTime.Parse(RepairTime)) >= 0)
        {
            PlayerPrefs.SetInt("CarState" + mId, 100);
            RepairState = repairState.noNeedRepair;
        }
    }

    /// <summary>
    /// When a timed repair ends, as DateTime text.
    /// </summary>
    public string RepairTime
    {
        get { return PlayerPrefs.GetString("CarRepairTime" + mId, DateTime.MinValue.ToString()); }
        set { PlayerPrefs.SetString("CarRepairTime" + mId, value); }
    }

    /// <summary>
    /// The price of finishing a repair at once: EXP coins below 100, coins from 100 up.
    /// </summary>
    public int RepairCoin { get { return mRepairCoin; } }
}
