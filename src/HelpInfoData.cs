/*
 * Lists the ten help entries in display order, and HelpView walks datas from start to end. Entry i
 * uses question id 329 + i and answer id 339 + i.
 */
using UnityEngine;

public class HelpInfoData
{
    public const int HELP_1 = 0;
    public const int HELP_2 = 1;
    public const int HELP_3 = 2;
    public const int HELP_4 = 3;
    public const int HELP_5 = 4;
    public const int HELP_6 = 5;
    public const int HELP_7 = 6;

    public const int HELP_8 = 7;
    public const int HELP_9 = 8;
    public const int HELP_10 = 9;

    /// <summary>
    /// Equals datas.Length, one past HELP_10.
    /// </summary>
    public const int _ID_MAX = 10;

    public static readonly HelpInfo[] datas = 
    {
        new HelpInfo(0, 329, 339),
        new HelpInfo(1, 330, 340),
        new HelpInfo(2, 331, 341),
        new HelpInfo(3, 332, 342),
        new HelpInfo(4, 333, 343),

        new HelpInfo(5, 334, 344),
        new HelpInfo(6, 335, 345),
        new HelpInfo(7, 336, 346),
        new HelpInfo(8, 337, 347),
        new HelpInfo(9, 338, 348),
    };

}
