/// <summary>
/// Fixed shop catalogue. Each GOOD_ constant is a position in datas, and for positions 0 to 75 it
/// is also the first value of that row, so datas[GOOD_TESLA] is the Tesla row.
/// </summary>
public class ShopInfoMMData
{
	/// <summary>
	/// Rows 0 to 2 share the "SHOP_COIN" string and the third value 450; the eighth value rises
	/// 400, 1600, 3000 while the eleventh rises 40000, 200000, 500000, so the eleventh per unit of
	/// the eighth grows from 100 to 125 to about 167. Only the first row has a null ninth value;
	/// the others carry 8 and 6.
	/// </summary>
	public const int GOOD_COIN_1 = 0;

	public const int GOOD_COIN_2 = 1;

	public const int GOOD_COIN_3 = 2;

	/// <summary>
	/// Rows 3 to 5 use "SHOP_N2O", third value 454 and tenth value 3. They have the same null, 8, 6
	/// ninth-value pattern as the coin rows, with eighth values 200, 800, 1800 and eleventh values
	/// 10, 50, 150.
	/// </summary>
	public const int GOOD_N2O_1 = 3;

	public const int GOOD_N2O_2 = 4;

	public const int GOOD_N2O_3 = 5;

	/// <summary>
	/// Rows 6 to 21 use "SHOP_CAR" and third value 458; their eleventh value counts 0 to 15 in row
	/// order. Row 6 alone has tenth value 1 where the other car rows have 2. Where the seventh
	/// value is 1, the eighth is 0 or at least 28000; where it is 0, the eighth lies between 800
	/// and 3000.
	/// </summary>
	public const int GOOD_CAMARO = 6;

	public const int GOOD_TESLA = 7;

	public const int GOOD_PSCH911 = 8;

	public const int GOOD_AUDIR8 = 9;

	public const int GOOD_ASTNV8 = 10;

	/// <summary>
	/// Rows 10 and 11 hold second values 40012 and 40011, and row 13 holds 40017. The second value
	/// therefore cannot be computed as 40001 plus the index.
	/// </summary>
	public const int GOOD_MSRT = 11;

	public const int GOOD_BENZSLS = 12;

	public const int GOOD_FERRARILA = 13;

	public const int GOOD_LAMBO750 = 14;

	public const int GOOD_MCLARENP1 = 15;

	public const int GOOD_LAMBOVEN = 16;

	public const int GOOD_PAGANI = 17;

	public const int GOOD_KONEI = 18;

	public const int GOOD_BUGATTI = 19;

	public const int GOOD_LYKAN = 20;

	public const int GOOD_SHELBY = 21;

	/// <summary>
	/// Each GOOD_TRY_ constant is its car constant plus 16, and its row repeats that car's eleventh
	/// value. For example, GOOD_TRY_TESLA is 23 and GOOD_TESLA is 7, and both rows carry 1. Adding
	/// a car means adding a row in both blocks and shifting every later index.
	/// </summary>
	public const int GOOD_TRY_CAMARO = 22;

	public const int GOOD_TRY_TESLA = 23;

	public const int GOOD_TRY_PSCH911 = 24;

	public const int GOOD_TRY_AUDIR8 = 25;

	/// <summary>
	/// Rows 26 and 27 swap 40028 and 40027 in the same way as cars 10 and 11, and row 29 holds
	/// 40033.
	/// </summary>
	public const int GOOD_TRY_ASTNV8 = 26;

	public const int GOOD_TRY_MSRT = 27;

	public const int GOOD_TRY_BENZSLS = 28;

	public const int GOOD_TRY_FERRARILA = 29;

	public const int GOOD_TRY_LAMBO750 = 30;

	public const int GOOD_TRY_MCLARENP1 = 31;

	public const int GOOD_TRY_LAMBOVEN = 32;

	public const int GOOD_TRY_PAGANI = 33;

	public const int GOOD_TRY_KONEI = 34;

	public const int GOOD_TRY_BUGATTI = 35;

	public const int GOOD_TRY_LYKAN = 36;

	public const int GOOD_TRY_SHELBY = 37;

	/// <summary>
	/// Rows 38 to 46 use "SHOP_URD", third value 467, tenth value 5 and eleventh value 1. Row 38
	/// has eighth value 0. After it, each 13/45 pair has the larger eighth value on its 45 row: S
	/// is 5000/10000, A is 3000/5000, B is 1000/2000 and C is 500/1000.
	/// </summary>
	public const int GOOD_RUD_0 = 38;

	public const int GOOD_URD_S13 = 39;

	public const int GOOD_URD_S45 = 40;

	public const int GOOD_URD_A13 = 41;

	public const int GOOD_URD_A45 = 42;

	public const int GOOD_URD_B13 = 43;

	public const int GOOD_URD_B45 = 44;

	public const int GOOD_URD_C13 = 45;

	public const int GOOD_URD_C45 = 46;

	/// <summary>
	/// Rows 47 to 52 use "SHOP_PNT" with tenth value 4. Row 47 has eighth value 0, and the eighth
	/// value climbs to 280000 at row 52.
	/// </summary>
	public const int GOOD_PNT_0 = 47;

	public const int GOOD_PNT_1 = 48;

	public const int GOOD_PNT_2 = 49;

	public const int GOOD_PNT_3 = 50;

	public const int GOOD_PNT_4 = 51;

	/// <summary>
	/// Row 52 keeps the "SHOP_PNT" string but takes third value 483 and tail values 484, 485 and
	/// 486, so its group cannot be inferred from the string alone.
	/// </summary>
	public const int GOOD_PNT_ALL = 52;

	/// <summary>
	/// Rows 53 to 62 use "SHOP_CPT", third value 487 and tenth value 6. They are the only rows from
	/// 53 on with sixth value 0. Rows 53 and 62 both have eighth value 0.
	/// </summary>
	public const int GOOD_CPT_1 = 53;

	public const int GOOD_CPT_2 = 54;

	public const int GOOD_CPT_3 = 55;

	public const int GOOD_CPT_4 = 56;

	public const int GOOD_CPT_5 = 57;

	public const int GOOD_CPT_6 = 58;

	public const int GOOD_CPT_7 = 59;

	public const int GOOD_CPT_8 = 60;

	public const int GOOD_CPT_9 = 61;

	public const int GOOD_CPT_EXAM = 62;

	/// <summary>
	/// Rows 63 to 71 use "SHOP_TKT", third value 491 and tenth value 7, with eighth values 2800,
	/// 2800, 3800, 3800 and then 4800 five times.
	/// </summary>
	public const int GOOD_TKT_RANK1 = 63;

	public const int GOOD_TKT_RANK2 = 64;

	public const int GOOD_TKT_RANK3 = 65;

	public const int GOOD_TKT_RANK4 = 66;

	public const int GOOD_TKT_RANK5 = 67;

	public const int GOOD_TKT_RANK6 = 68;

	public const int GOOD_TKT_RANK7 = 69;

	public const int GOOD_TKT_RANK8 = 70;

	public const int GOOD_TKT_RANK9 = 71;

	/// <summary>
	/// Row 72 shares "SHOP_TKT" but has eighth value 0, third value 495 and tail values 495, null,
	/// 495, 516. These tail values break the usual pattern, and the two gift rows after it end with
	/// the same 495, 516.
	/// </summary>
	public const int GOOD_TKT_FREE = 72;

	/// <summary>
	/// Rows 73 and 74 are the only rows with non-null twelfth and thirteenth values (3 and 100,
	/// then 3 and 40). They use third values 507 and 508 and sixteenth values 509 and 510.
	/// </summary>
	public const int GOOD_GIFT_1 = 73;

	public const int GOOD_GIFT_2 = 74;

	/// <summary>
	/// Index 75 sits after the gifts rather than with the other coins. Its row repeats row 2's
	/// values except for the first two and the "SHOP_HIDE" string, so changing row 2's price or
	/// amount does not change this row.
	/// </summary>
	public const int GOOD_COIN_4 = 75;

	/// <summary>
	/// Equals the number of rows in datas, so valid indices are 0 to 75. A new row needs its own
	/// constant and this value raised to keep bounds in step with the array length.
	/// </summary>
	public const int _ID_MAX = 76;

	/// <summary>
	/// Every row passes 19 values, and the fifth is always "All". In all rows except 72 to 74, the
	/// sixteenth, eighteenth and nineteenth values are the third value plus 1, 2 and 3; for
	/// example, 450 gives 451, 452 and 453. The seventeenth value is null in all rows. Because the
	/// field is readonly, the array reference cannot be replaced, but its elements can still be
	/// reassigned by any caller.
	/// </summary>
	public static readonly ShopInfo[] datas = new ShopInfo[]
	{
		new ShopInfo(0, 40001, 450, "SHOP_COIN", "All", 1, 0, 400, null, 1, 40000, null, null, null, null, 451, null, 452, 453),
		new ShopInfo(1, 40002, 450, "SHOP_COIN", "All", 1, 0, 1600, new float?(8f), 1, 200000, null, null, null, null, 451, null, 452, 453),
		new ShopInfo(2, 40003, 450, "SHOP_COIN", "All", 1, 0, 3000, new float?(6f), 1, 500000, null, null, null, null, 451, null, 452, 453),
		new ShopInfo(3, 40004, 454, "SHOP_N2O", "All", 1, 0, 200, null, 3, 10, null, null, null, null, 455, null, 456, 457),
		new ShopInfo(4, 40005, 454, "SHOP_N2O", "All", 1, 0, 800, new float?(8f), 3, 50, null, null, null, null, 455, null, 456, 457),
		new ShopInfo(5, 40006, 454, "SHOP_N2O", "All", 1, 0, 1800, new float?(6f), 3, 150, null, null, null, null, 455, null, 456, 457),
		new ShopInfo(6, 40007, 458, "SHOP_CAR", "All", 0, 1, 0, null, 1, 0, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(7, 40008, 458, "SHOP_CAR", "All", 0, 1, 28000, null, 2, 1, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(8, 40009, 458, "SHOP_CAR", "All", 0, 0, 800, null, 2, 2, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(9, 40010, 458, "SHOP_CAR", "All", 0, 1, 128000, null, 2, 3, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(10, 40012, 458, "SHOP_CAR", "All", 0, 0, 1200, null, 2, 4, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(11, 40011, 458, "SHOP_CAR", "All", 0, 0, 1400, null, 2, 5, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(12, 40013, 458, "SHOP_CAR", "All", 0, 1, 198000, null, 2, 6, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(13, 40017, 458, "SHOP_CAR", "All", 0, 0, 1800, null, 2, 7, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(14, 40014, 458, "SHOP_CAR", "All", 0, 0, 2000, null, 2, 8, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(15, 40015, 458, "SHOP_CAR", "All", 0, 0, 2200, null, 2, 9, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(16, 40016, 458, "SHOP_CAR", "All", 0, 0, 2400, null, 2, 10, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(17, 40018, 458, "SHOP_CAR", "All", 0, 0, 2800, null, 2, 11, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(18, 40019, 458, "SHOP_CAR", "All", 0, 0, 3000, null, 2, 12, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(19, 40020, 458, "SHOP_CAR", "All", 0, 1, 580000, null, 2, 13, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(20, 40021, 458, "SHOP_CAR", "All", 0, 1, 780000, null, 2, 14, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(21, 40022, 458, "SHOP_CAR", "All", 0, 1, 880000, null, 2, 15, null, null, null, null, 459, null, 460, 461),
		new ShopInfo(22, 40023, 462, "SHOP_TRYCAR", "All", 1, 1, 0, null, 2, 0, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(23, 40024, 462, "SHOP_TRYCAR", "All", 1, 1, 4000, null, 2, 1, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(24, 40025, 462, "SHOP_TRYCAR", "All", 1, 1, 6000, null, 2, 2, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(25, 40026, 462, "SHOP_TRYCAR", "All", 1, 1, 8000, null, 2, 3, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(26, 40028, 462, "SHOP_TRYCAR", "All", 1, 1, 8000, null, 2, 4, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(27, 40027, 462, "SHOP_TRYCAR", "All", 1, 1, 8000, null, 2, 5, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(28, 40029, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 6, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(29, 40033, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 7, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(30, 40030, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 8, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(31, 40031, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 9, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(32, 40032, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 10, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(33, 40034, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 11, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(34, 40035, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 12, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(35, 40036, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 13, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(36, 40037, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 14, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(37, 40038, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 15, null, null, null, null, 463, null, 464, 465),
		new ShopInfo(38, 40039, 467, "SHOP_URD", "All", 1, 1, 0, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(39, 40040, 467, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(40, 40041, 467, "SHOP_URD", "All", 1, 1, 10000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(41, 40042, 467, "SHOP_URD", "All", 1, 1, 3000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(42, 40043, 467, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(43, 40044, 467, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(44, 40045, 467, "SHOP_URD", "All", 1, 1, 2000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(45, 40046, 467, "SHOP_URD", "All", 1, 1, 500, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(46, 40047, 467, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 468, null, 469, 470),
		new ShopInfo(47, 40048, 479, "SHOP_PNT", "All", 1, 1, 0, null, 4, 1, null, null, null, null, 480, null, 481, 482),
		new ShopInfo(48, 40049, 479, "SHOP_PNT", "All", 1, 1, 18000, null, 4, 1, null, null, null, null, 480, null, 481, 482),
		new ShopInfo(49, 40050, 479, "SHOP_PNT", "All", 1, 1, 28000, null, 4, 1, null, null, null, null, 480, null, 481, 482),
		new ShopInfo(50, 40051, 479, "SHOP_PNT", "All", 1, 1, 98000, null, 4, 1, null, null, null, null, 480, null, 481, 482),
		new ShopInfo(51, 40052, 479, "SHOP_PNT", "All", 1, 1, 130000, null, 4, 1, null, null, null, null, 480, null, 481, 482),
		new ShopInfo(52, 40053, 483, "SHOP_PNT", "All", 1, 1, 280000, null, 4, 1, null, null, null, null, 484, null, 485, 486),
		new ShopInfo(53, 40054, 487, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(54, 40055, 487, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(55, 40056, 487, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(56, 40057, 487, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(57, 40058, 487, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(58, 40059, 487, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(59, 40060, 487, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(60, 40061, 487, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(61, 40062, 487, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(62, 40063, 487, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 488, null, 489, 490),
		new ShopInfo(63, 40064, 491, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(64, 40065, 491, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(65, 40066, 491, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(66, 40067, 491, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(67, 40068, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(68, 40069, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(69, 40070, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(70, 40071, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(71, 40072, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494),
		new ShopInfo(72, 40073, 495, "SHOP_TKT", "All", 1, 1, 0, null, 7, 1, null, null, null, null, 495, null, 495, 516),
		new ShopInfo(73, 40074, 507, "SHOP_GIFT", "All", 0, 0, 1800, new float?(4.5f), 1, 200000, new int?(3), new int?(100), null, null, 509, null, 495, 516),
		new ShopInfo(74, 40075, 508, "SHOP_GIFT", "All", 1, 0, 900, new float?(5f), 1, 100000, new int?(3), new int?(40), null, null, 510, null, 495, 516),
		new ShopInfo(75, 40076, 450, "SHOP_HIDE", "All", 1, 0, 3000, new float?(6f), 1, 500000, null, null, null, null, 451, null, 452, 453)
	};
}
