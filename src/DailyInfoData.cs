/// <summary>
/// Holds a fixed table of seven daily entries, one per day constant, ordered so each constant
/// indexes its own entry.
/// </summary>
public class DailyInfoData
{
    public const int DAY_1 = 0;
    public const int DAY_2 = 1;
    public const int DAY_3 = 2;
    public const int DAY_4 = 3;
    public const int DAY_5 = 4;
    public const int DAY_6 = 5;
    public const int DAY_7 = 6;
    /// <summary>
    /// Equals the number of entries in datas, so valid indices run from 0 to 6.
    /// </summary>
    public const int _ID_MAX = 7;

    public static readonly DailyInfo[] datas = new DailyInfo[]{
        new DailyInfo(DAY_1, 60001, "PIC_NA", 1, 2000, 0),
        new DailyInfo(DAY_2, 60002, "PIC_NA", 2, 2, 10000),
        new DailyInfo(DAY_3, 60003, "PIC_NA", 1, 8000, 0 ),
        new DailyInfo(DAY_4, 60004, "PIC_NA", 4, 8, 0),
        new DailyInfo(DAY_5, 60005, "PIC_NA", 1, 16000, 0),
        new DailyInfo(DAY_6, 60006, "PIC_NA", 4, 12, 0),
        new DailyInfo(DAY_7, 60007, "PIC_NA", 1, 40000, 0)
    };
    
}
