/// <summary>
/// The paints: the five each car can wear, sold one by one as the shop's GOOD_PNT_0 to
/// GOOD_PNT_4, and the paint of the oncoming traffic cars.
/// </summary>
public class PaintInfoData
{
    public const int PNT_0 = 0;
    public const int PNT_1 = 1;
    public const int PNT_2 = 2;
    public const int PNT_3 = 3;
    public const int PNT_4 = 4;
    /// <summary>
    /// The paint BackAiCarManager gives the traffic cars; it is not sold.
    /// </summary>
    public const int PNT_TRAFFIC = 5;
    /// <summary>
    /// Paints 0 up to this one are the cars' own paints (CarInfo.PaintArray).
    /// </summary>
    public const int _CAR_PAINT_MAX = 5;
    public const int _ID_MAX = 6;

    /// <summary>
    /// Each entry's id is its index.
    /// </summary>
    public static readonly PaintInfo[] datas = new PaintInfo[]
    {
        new PaintInfo(PNT_0, 33001, ShopInfoData.GOOD_PNT_0),
        new PaintInfo(PNT_1, 33002, ShopInfoData.GOOD_PNT_1),
        new PaintInfo(PNT_2, 33003, ShopInfoData.GOOD_PNT_2),
        new PaintInfo(PNT_3, 33004, ShopInfoData.GOOD_PNT_3),
        new PaintInfo(PNT_4, 33005, ShopInfoData.GOOD_PNT_4),
        new PaintInfo(PNT_TRAFFIC, 33006, -1)
    };
}
