/// <summary>
/// Table of ten wealth tiers whose ids match their array positions, with starting wealth and
/// multiplier rising from each tier to the next.
/// </summary>
public class WealthLevelData
{
    public const int FORTUNE_1 = 0;  // 1级财富
    public const int FORTUNE_2 = 1;  // 2级财富
    public const int FORTUNE_3 = 2;  // 3级财富
    public const int FORTUNE_4 = 3;  // 4级财富
    public const int FORTUNE_5 = 4;  // 5级财富
    public const int FORTUNE_6 = 5;  // 6级财富
    public const int FORTUNE_7 = 6;  // 7级财富
    public const int FORTUNE_8 = 7;  // 8级财富
    public const int FORTUNE_9 = 8;  // 9级财富
    public const int FORTUNE_10 = 9; // 10级财富
    /// <summary>
    /// One past the last id and equal to datas.Length, so valid ids run from 0 to 9.
    /// </summary>
    public const int _ID_MAX = 10; //原界＋1

    /// <summary>
    /// Since ids equal indices, datas[id] gives a tier directly. With the ascending starts, wealth
    /// 1200000 falls in FORTUNE_6 (from 1000000) because FORTUNE_7 only begins at 1500000.
    /// Multipliers climb by 0.5 per tier until the last step, which jumps from 5 to 7.
    /// </summary>
    public static readonly WealthLevel[] datas = 
    { 			
        new WealthLevel(FORTUNE_1, 51001, 564, 0,1),
        new WealthLevel(FORTUNE_2, 51002, 565, 30000,1.5f),
        new WealthLevel(FORTUNE_3, 51003, 566, 100000,2),
        new WealthLevel(FORTUNE_4, 51004, 567, 300000,2.5f),
        new WealthLevel(FORTUNE_5, 51005, 568, 500000,3),
        new WealthLevel(FORTUNE_6, 51006, 569, 1000000,3.5f),
        new WealthLevel(FORTUNE_7, 51007, 570, 1500000,4),
        new WealthLevel(FORTUNE_8, 51008, 571, 3000000,4.5f),
        new WealthLevel(FORTUNE_9, 51009, 572, 5000000,5),
        new WealthLevel(FORTUNE_10, 51010, 573, 7000000,7)
    };
}
