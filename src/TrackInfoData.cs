/// <summary>
/// Static table of 66 TrackInfo rows in datas, with seven TRACK_ constants and _ID_MAX. It has no
/// methods. Each row's first argument equals its position in the array, so datas[n] holds the row
/// whose first argument is n. Inserting, removing or reordering rows breaks that match. Each row's
/// second argument is one of the TRACK_ values, 0 to 6. Rows that share it also share the next six
/// arguments and, with a few exceptions, everything after. Rows within a group mostly differ only
/// in their position.
/// </summary>
public class TrackInfoData
{
	/// <summary>
	/// Six rows carry 0 as their second argument (0, 3, 6, 12, 30 and 54), each with 21001, 386,
	/// "S14", "map_Monaco", 1790 and 1. Row 0 lists three filled pairs (200, 750, 1650), where the
	/// other five list two (750, 1650).
	/// </summary>
	public const int TRACK_MONACO = 0;
	/// <summary>
	/// Eight rows carry 1 (1, 4, 7, 10, 13, 33, 36, 55), all with "map_chinatown" and 2208. Row 1
	/// lists ten filled pairs and row 4 lists eight, while the other six list three (200, 800,
	/// 1300).
	/// </summary>
	public const int TRACK_LONDON = 1;
	/// <summary>
	/// Ten rows carry 2 (2, 5, 8, 11, 16, 21, 27, 39, 42, 56), all with "map_Afghanistan" and 2362.
	/// Row 5 lists nine filled pairs, from 200 up to 2200, while the others list five (350, 800,
	/// 1150, 1800, 2300).
	/// </summary>
	public const int TRACK_NEVADA = 2;
	/// <summary>
	/// Nine rows carry 3, all with "map_San-Francisco", 2388 and the same four filled pairs (500,
	/// 1000, 1800, 2300), so the rows of this group differ only in their first argument.
	/// </summary>
	public const int TRACK_VENICE = 3;
	/// <summary>
	/// Ten rows carry 4, all alike apart from their first argument, with "map_hongkong" and 3910.
	/// They have three nonzero trailing values (940, 1910, 2900), where groups 0 to 3 leave the
	/// third trailing value at 0.
	/// </summary>
	public const int TRACK_NA4 = 4;
	/// <summary>
	/// Eleven rows carry 5, all alike apart from their first argument, with "map_Scotland", 4389,
	/// filled pairs 900, 1800, 2700, 3800 and trailing values 1060, 2150, 3260.
	/// </summary>
	public const int TRACK_NA5 = 5;
	/// <summary>
	/// Twelve rows carry 6, the largest group, including all of the last four rows (62 to 65). All
	/// use "map_apls", 3458, filled pairs 1100, 1840, 2540, 3190 and trailing values 830, 1690,
	/// 2570.
	/// </summary>
	public const int TRACK_NA6 = 6;
	/// <summary>
	/// _ID_MAX is 7, one past the highest TRACK_ value, so it counts the distinct second arguments,
	/// not the rows. datas holds 66 entries, and a loop over datas bounded by _ID_MAX visits rows 0
	/// to 6 only. Adding a TRACK_ value means raising this as well as adding rows that carry it.
	/// </summary>
	public const int _ID_MAX = 7;
/// <summary>
/// Each row passes 37 arguments in a fixed order: its own position, the TRACK_ value, 21001 plus
/// that value, 386 plus it (row 24, value 6, gives 21007 and 392), a short code string, a map
/// string, two more ints, then twelve int and string pairs and five trailing ints. Filled pairs
/// ("LMR" with a nonzero int) come before empty ones (0 and null). Every filled int is below the
/// row's seventh argument, and the last two trailing ints are 0 in all rows. readonly blocks
/// reassigning datas, not replacing its elements.
/// </summary>
public static readonly TrackInfo[] datas = {
new TrackInfo(0, 0, 21001, 386, "S14", "map_Monaco", 1790, 1, 200, "LMR", 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
new TrackInfo(1, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 280, "LMR", 360, "LMR", 420, "LMR", 500, "LMR", 1300, "LMR", 1600, "LMR", 1680, "LMR", 2100, "LMR", 2000, "LMR", 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(2, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(3, 0, 21001, 386, "S14", "map_Monaco", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
new TrackInfo(4, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 280, "LMR", 360, "LMR", 420, "LMR", 1200, "LMR", 1300, "LMR", 1800, "LMR", 2000, "LMR", 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(5, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 200, "LMR", 500, "LMR", 750, "LMR", 950, "LMR", 1150, "LMR", 1400, "LMR", 1700, "LMR", 1900, "LMR", 2200, "LMR", 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(6, 0, 21001, 386, "S14", "map_Monaco", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
new TrackInfo(7, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 800, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(8, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(9, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(10, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 800, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(11, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(12, 0, 21001, 386, "S14", "map_Monaco", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
new TrackInfo(13, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 800, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(14, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(15, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(16, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(17, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(18, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(19, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(20, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(21, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(22, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(23, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(24, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(25, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(26, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(27, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(28, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(29, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(30, 0, 21001, 386, "S14", "map_Monaco", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
new TrackInfo(31, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(32, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(33, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 800, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(34, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(35, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(36, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 800, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(37, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(38, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(39, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(40, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(41, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(42, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(43, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(44, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(45, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(46, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(47, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(48, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(49, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(50, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(51, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(52, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(53, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(54, 0, 21001, 386, "S14", "map_Monaco", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
new TrackInfo(55, 1, 21002, 387, "S10", "map_chinatown", 2208, 2, 200, "LMR", 800, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
new TrackInfo(56, 2, 21003, 388, "S11", "map_Afghanistan", 2362, 3, 350, "LMR", 800, "LMR", 1150, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
new TrackInfo(57, 3, 21004, 389, "S13", "map_San-Francisco", 2388, 4, 500, "LMR", 1000, "LMR", 1800, "LMR", 2300, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
new TrackInfo(58, 4, 21005, 390, "S16", "map_hongkong", 3910, 5, 500, "LMR", 1100, "LMR", 2400, "LMR", 3075, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 940, 1910, 2900, 0, 0),
new TrackInfo(59, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(60, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(61, 5, 21006, 391, "S17", "map_Scotland", 4389, 5, 900, "LMR", 1800, "LMR", 2700, "LMR", 3800, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 1060, 2150, 3260, 0, 0),
new TrackInfo(62, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(63, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(64, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0),
new TrackInfo(65, 6, 21007, 392, "S15", "map_apls", 3458, 4, 1100, "LMR", 1840, "LMR", 2540, "LMR", 3190, "LMR", 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 0, null, 830, 1690, 2570, 0, 0)};
}
