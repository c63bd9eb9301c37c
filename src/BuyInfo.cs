/*
 * Holds one purchasable offer: which currency it costs and how much, what item type it grants and
 * how many, an optional bonus amount and a description id. Optional constructor values that are
 * null become -1. ItemCount turns the item type and amount into a grant count on first read and
 * keeps that result.
 */
using System;

//购买信息项 20160624 
public class BuyInfo
{
    private int id;
    private int gid;
    private string name;
    private int typeCurrency;
    private int currency;
    private int typeItem;
    private int item;
    private int itemLow;
    private int descId;

    private string itemName;
    private string desc;

    /// <summary>
    /// 物品名字
    /// </summary>
    public string ItemName
    {
        get { return itemName; }
    }

    /// <summary>
    /// A value of -1 marks the count as not yet worked out; ItemCount fills it in on first read.
    /// </summary>
    private int itemCount = -1;
    /// <summary>
    /// 获得此物品的个数
    /// </summary>
    public int ItemCount
    {
        get
        {
            // The count is computed once, so after the first read, changing TypeItem or Item
            // through their setters does not change the returned value. For typeItem 2 or 4 the
            // grant is one unit; otherwise Item is the count. For example, typeItem 3 with Item
            // 500 gives 500, and typeItem 2 with Item 7 gives 1.
            if (itemCount < 0)
            {
                if (typeItem == 2 || typeItem == 4)
                {
                    itemCount = 1;
                }
                else
                {
                    itemCount = item;
                }
            }

            return itemCount;
        }

    }

    public BuyInfo()
    {
    }

    public BuyInfo(int id, int gid, String name, int typeCurrency, int currency, int typeItem, int? item, int? itemLow, int? descId)
    {
        this.id = id;
        this.gid = gid;
        this.name = name;
        this.typeCurrency = typeCurrency;
        this.currency = currency;
        this.typeItem = typeItem;
        this.item = item == null ? -1 : item.Value;
        this.itemLow = itemLow == null ? -1 : itemLow.Value;
        this.descId = descId == null ? -1 : descId.Value;
    }


    public int Id
    {
        get { return id; }
    }

    public int GID
    {
        get { return gid; }
    }


    public String Name
    {
        set { name = value; }
        get { return name; }
    }

    /// <summary>
    /// 这个货币类型是货币名称 包括金币 RP 钻石
    /// </summary>
    public int TypeCurrency
    {
        get { return typeCurrency; }
    }

    public int Currency
    {
        set { currency = value; }
        get { return currency; }
    }

    public int TypeItem
    {
        set { typeItem = value; }
        get { return typeItem; }
    }


    public int Item
    {
        set { item = value; }
        get { return item; }
    }

    /// <summary>
    /// 购买赠送的数量，不需要赠送就为-1
    /// </summary>
    public int ItemLow
    {
        set { itemLow = value; }
        get { return itemLow; }
    }

    public int DescId
    {
        set { descId = value; }
        get { return descId; }
    }

    public String Desc
    {
        set { desc = value; }
        get { return desc; }
    }


}
