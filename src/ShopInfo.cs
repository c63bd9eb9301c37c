/*
 * Holds one shop entry from table data and turns it into a BuyInfo for purchases. Both
 * constructors fill the fields and then call Init, which builds the BuyInfo and looks up its name
 * and description strings, so Init must run after every field it reads is set. The type properties
 * resolve their stored ids through TypeInfoData on each read. IsGot keeps a per-GID flag in
 * PlayerPrefs.
 */
using System;
using UnityEngine;

public class ShopInfo
{
    public static int[] prices = new int[] { 0, 28000, 0, 98000, 0, 98000, 210000, 0, 250000, 280000, 
        0, 0, 680000, 780000, 0, 0, 0, 0, 0, 0 };
    private int mId;
    private int mGID;
    private int mNameStringId;
    private string mShopType;
    private string mPlatform;
    private bool bCanBuyMulti;
    private int mPharseType;
    private int mPharseCurrency;
    private float? mDiscount;
    private int mGoodType;
    private int mGoodAmountOrId;
    private int mGoodType2;
    private int mGoodAmountOrId2;
    private int mDescStringId;
    private int mHintStringId;
    private BuyInfo mBuyInfo;

    public ShopInfo(int id, int gid, int nameStringId, string shopType, string platform, int canBuyMulti, int pharseType, int pharseCurrency,
        float? discount, int goodType1, int goodCount1, int? goodType2, int? goodCount2, int? goodType3, int? goodCount3, int descStringId,
        string img, int hintId, int successHintId)
    {
        this.mId = id;
        this.mGID = gid;
        this.mNameStringId = nameStringId;
        this.mShopType = shopType;
        this.mPlatform = platform;
        // Only the value 1 allows buying more than once; any other number means no.
        this.bCanBuyMulti = canBuyMulti == 1;
        this.mPharseType = pharseType;
        this.mPharseCurrency = pharseCurrency;
        // Ids 63 to 68 take their price from GradeInfoData instead of the argument: id 63 reads
        // entry 1 (63 - 0x3e), and id 68 reads entry 6.
        if (id >= 63 && id <= 68)
        {
            this.mPharseCurrency = GradeInfoData.datas[id - 0x3e].mCostCoin;
        }
        this.mDiscount = discount;
        this.mGoodType = goodType1;
        this.mGoodAmountOrId = goodCount1;
        // A missing second good becomes 0, which GoodType2 then looks up as TypeInfoData entry 0.
        this.mGoodType2 = goodType2.HasValue ? goodType2.Value : 0;
        this.mGoodAmountOrId2 = goodCount2.HasValue ? goodCount2.Value : 0;
        this.mDescStringId = descStringId;
        // The hint field stores successHintId, not hintId.
        this.mHintStringId = successHintId;
        this.Init();
    }

    public ShopInfo(ShopInfo info)
    {
        this.mId = info.Id;
        this.mGID = info.GID;
        this.mNameStringId = info.GoodNameId;
        this.mShopType = info.ShopType;
        this.mPlatform = info.Platform;
        this.bCanBuyMulti = info.bCanBuyMulti;
        // The type ids come from the Id values of the resolved TypeInfo entries.
        this.mPharseType = info.PharseType.Id;
        this.mPharseCurrency = info.PharseCurrency;
        this.mDiscount = info.Discount;
        this.mGoodType = info.GoodType.Id;
        this.mGoodAmountOrId = info.GoodAmountOrId;
        this.mHintStringId = info.HintId;
        this.mDescStringId = info.DescId;
        this.Init();
    }

    private string GetKeyName()
    {
        // The key depends on the GID, so entries that share a GID share one got flag.
        return ("is_gift_got" + ((int)this.mGID));
    }

    private void Init()
    {
        // Gift-shop entries pass good type 8 to BuyInfo instead of their own good type; ShopType
        // is compared with the enum name as a string.
        this.mBuyInfo = new BuyInfo(this.mId, this.mGID, string.Empty, this.mPharseType, this.mPharseCurrency, !this.ShopType.Equals(ShopInfoManager.ShopType.SHOP_GIFT.ToString()) ? this.mGoodType : 8, this.mGoodAmountOrId, null, this.mHintStringId);
        this.mBuyInfo.Name = i18n.GetString(this.mNameStringId);
        // The description shown comes from the hint string id, not from mDescStringId.
        this.mBuyInfo.Desc = i18n.GetString(this.mHintStringId);
    }

    public BuyInfo BuyInfo
    {
        get
        {
            return this.mBuyInfo;
        }
    }

    public int Id
    {
        get
        {
            return this.mId;
        }
    }

    public int GID
    {
        get
        {
            return this.mGID;
        }
    }

    public string ShopType
    {
        get
        {
            return this.mShopType;
        }
    }

    public string Platform
    {
        get
        {
            return this.mPlatform;
        }
    }

    public int GoodNameId
    {
        get
        {
            return this.mNameStringId;
        }
    }

    public bool CanBuyMulti
    {
        get
        {
            return this.bCanBuyMulti;
        }
    }

    public int HintId
    {
        get
        {
            return this.mHintStringId;
        }
    }

    public int DescId
    {
        get
        {
            return this.mDescStringId;
        }
    }

    public TypeInfo PharseType
    {
        get
        {
            return TypeInfoData.datas[this.mPharseType];
        }
    }

    public int PharseCurrency
    {
        get
        {
            return this.mPharseCurrency;
        }
        set
        {
            // The price given to BuyInfo in Init was passed as an int at that time, so setting it
            // here does not change that value.
            this.mPharseCurrency = value;
        }
    }

    public TypeInfo GoodType
    {
        get
        {
            return TypeInfoData.datas[this.mGoodType];
        }
    }

    public int GoodAmountOrId
    {
        get
        {
            return this.mGoodAmountOrId;
        }
    }

    public TypeInfo GoodType2
    {
        get
        {
            return TypeInfoData.datas[this.mGoodType2];
        }
    }

    public int GoodAmountOrId2
    {
        get
        {
            return this.mGoodAmountOrId2;
        }
    }

    public float? Discount
    {
        get
        {
            return this.mDiscount;
        }
    }

    public bool IsGot
    {
        get
        {
            // An unset key reads as -1, so an entry counts as got only after IsGot has been set to
            // true.
            return (PlayerPrefs.GetInt(this.GetKeyName(), -1) == 1);
        }
        set
        {
            // Clearing the flag stores -1, which reads the same as never set.
            PlayerPrefs.SetInt(this.GetKeyName(), value ? 1 : -1);
        }
    }
}
