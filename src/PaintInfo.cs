using UnityEngine;

/// <summary>
/// One paint. PaintInfoData holds the paints themselves; each car holds its own copy of every
/// paint it can wear (CarInfo.PaintArray), which knows whether that car has the paint.
/// </summary>
public class PaintInfo
{
    private int mId;
    private int mGID;
    private int mShopInfoId;
    private int mCarId;

    /// <summary>
    /// shopInfoId is the paint's offer in ShopInfoData, -1 for a paint that is not sold.
    /// </summary>
    public PaintInfo(int id, int gid, int shopInfoId)
    {
        this.mId = id;
        this.mGID = gid;
        this.mShopInfoId = shopInfoId;
        this.mCarId = -1;
    }

    /// <summary>
    /// The car carId's copy of the paint info.
    /// </summary>
    public PaintInfo(PaintInfo info, int carId)
    {
        this.mId = info.mId;
        this.mGID = info.mGID;
        this.mShopInfoId = info.mShopInfoId;
        this.mCarId = carId;
    }

    public int Id { get { return mId; } }

    public int GID { get { return mGID; } }

    public ShopInfo ShopInfo { get { return mShopInfoId < 0 ? null : ShopInfoData.datas[mShopInfoId]; } }

    /// <summary>
    /// A paint whose shop price is 0, or that is not sold, is every car's from the start; any
    /// other stays locked on a car until it is unlocked there.
    /// </summary>
    public bool IsLocked
    {
        get { return PlayerPrefs.GetInt("PaintLocked" + mCarId + "_" + mId, ShopInfo == null || ShopInfo.PharseCurrency == 0 ? 0 : 1) == 1; }
    }
}
