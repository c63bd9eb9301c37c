/// <summary>
/// Plain record that ties a goods index and a GID to a wealth amount, plus a static table of such
/// records.
/// </summary>
public class WealthInfo
{
    public int goodID;
    public int GID;
    public int wealth;

    public WealthInfo(int goodID, int GID, int wealth)
    {
        this.goodID = goodID;
        this.GID = GID;
        this.wealth = wealth;
    }
}

public class WealthInfoData
{
	/// <summary>
	/// goodID is not the array index: goodIDs jump from 21 to 47, so goodID 47 sits at index 18.
	/// GIDs are not ascending either, since goodID 10 maps to 40012 and 11 to 40011. Readonly only
	/// stops the array from being reassigned; its elements and their fields stay writable.
	/// </summary>
	public static readonly WealthInfo[] datas = 
    { 			new WealthInfo(0,40001,1),
				new WealthInfo(3,40004,2000),
				new WealthInfo(6,40007,0),
				new WealthInfo(7,40008,30000),
				new WealthInfo(8,40009,100000),
				new WealthInfo(9,40010,200000),
				new WealthInfo(10,40012,250000),
				new WealthInfo(11,40011,280000),
				new WealthInfo(12,40013,300000),
				new WealthInfo(13,40017,350000),
				new WealthInfo(14,40014,400000),
				new WealthInfo(15,40015,450000),
				new WealthInfo(16,40016,480000),
				new WealthInfo(17,40018,500000),
				new WealthInfo(18,40019,600000),
				new WealthInfo(19,40020,700000),
				new WealthInfo(20,40021,800000),
				new WealthInfo(21,40022,1000000),
				new WealthInfo(47,40048,0),
				new WealthInfo(48,40049,20000),
				new WealthInfo(49,40050,30000),
				new WealthInfo(50,40051,100000),
				new WealthInfo(51,40052,200000),
				new WealthInfo(52,40053,500000)
    };
}
