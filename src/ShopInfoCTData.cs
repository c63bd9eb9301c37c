/// <summary>
/// Defines a fixed catalogue of 75 shop goods: integer constants give each good a dense id from 0,
/// and the static datas table builds one ShopInfo per id in that same order, so the row at
/// datas[GOOD_X] is the one whose first argument is GOOD_X. Rows come in consecutive blocks that
/// share a category string (SHOP_COIN, SHOP_N2O, SHOP_CAR, SHOP_TRYCAR, SHOP_URD, SHOP_PNT,
/// SHOP_CPT, SHOP_TKT, SHOP_GIFT) and several repeated numeric arguments. Callers reach a good's
/// data by indexing datas with one of these constants, so the constant values, the row order and
/// _ID_MAX have to stay in step.
/// </summary>
public class ShopInfoCTData
{
	/// <summary>
	/// Ids run from 0 to 74 with no gaps or repeats, and each id is also the position of its row in
	/// datas. A new good has to take the next free number, move _ID_MAX up by one and have its row
	/// placed at that same index. The three coin rows pass 40000, 75000 and 150000 as the eleventh
	/// argument, and 400, 600 and 900 as the eighth.
	/// </summary>
	public const int GOOD_COIN_1 = 0;         // 金幣
	public const int GOOD_COIN_2 = 1;         // 金幣
	public const int GOOD_COIN_3 = 2;         // 金幣
	/// <summary>
	/// The three SHOP_N2O rows follow the coin rows' pattern. Their eleventh argument rises 10, 50,
	/// 75, their eighth is 200, 800, 900, and the ninth is null, 8, 6, the same null-then-8-then-6
	/// shape the coin rows use.
	/// </summary>
	public const int GOOD_N2O_1 = 3;          // 氮氣
	public const int GOOD_N2O_2 = 4;          // 氮氣
	public const int GOOD_N2O_3 = 5;          // 氮氣
	/// <summary>
	/// The car block covers ids 6 to 21. In its sixteen rows the eleventh argument counts 0 to 15,
	/// so it equals GOOD_X minus GOOD_CAMARO; for example, GOOD_AUDIR8 is 9, 9 - 6 = 3, and its row
	/// passes 3. The first row differs from the rest: it has 1 as the tenth argument where the
	/// others have 2, and 0 as the eighth.
	/// </summary>
	public const int GOOD_CAMARO = 6;         // Chevy Camaro
	public const int GOOD_TESLA = 7;          // Tesla
	/// <summary>
	/// This row is the only car row with 0 as the seventh argument, and its eighth argument of 800
	/// is far below its neighbours, 28000 before it and 170000 after it.
	/// </summary>
	public const int GOOD_PSCH911 = 8;        // Porsche 911
	public const int GOOD_AUDIR8 = 9;         // Audi R8
	/// <summary>
	/// The rows for this id and GOOD_MSRT pass 40012 and 40011 as the second argument, not id +
	/// 40001, which would give 40011 and 40012. The two values are swapped between them.
	/// </summary>
	public const int GOOD_ASTNV8 = 10;        // Aston Martin V8
	public const int GOOD_MSRT = 11;          // Mercedes SRT
	public const int GOOD_BENZSLS = 12;       // Mercad SLS
	/// <summary>
	/// Ids 13 to 16 pass 40017, 40014, 40015 and 40016, where id + 40001 would give 40014 to 40017.
	/// This id takes the top value and the next three each move down by one. Across the whole table
	/// the second arguments still cover 40001 to 40075 exactly once each.
	/// </summary>
	public const int GOOD_FERRARILA = 13;     // Ferrari LaFerrari
	public const int GOOD_LAMBO750 = 14;      // 兰博基尼 750
	public const int GOOD_MCLARENP1 = 15;     // McLaren P1
	public const int GOOD_LAMBOVEN = 16;      // Lamborghini Veneno 
	public const int GOOD_PAGANI = 17;        // Pagani Huayra
	public const int GOOD_KONEI = 18;         // Koenigsegg CCXR
	public const int GOOD_BUGATTI = 19;       // Bugatti Veyron
	public const int GOOD_LYKAN = 20;         // W Motors Lykan
	public const int GOOD_SHELBY = 21;        // Shelby
	/// <summary>
	/// The trial block, ids 22 to 37, mirrors the car block in the same order and is offset by 16;
	/// for example, GOOD_TRY_AUDIR8 is 25 = 9 + 16. Its eleventh arguments repeat 0 to 15, so each
	/// trial row shares that value with its car row, and adding a car means adding a matching trial
	/// row at the same relative place.
	/// </summary>
	public const int GOOD_TRY_CAMARO = 22;    // 试驾 Chevy Camaro
	public const int GOOD_TRY_TESLA = 23;     // 试驾 Tesla
	public const int GOOD_TRY_PSCH911 = 24;   // 试驾 Porsche 911
	public const int GOOD_TRY_AUDIR8 = 25;    // 试驾 Audi R8
	/// <summary>
	/// This row and the GOOD_TRY_MSRT row pass 40028 and 40027, the same swap the car rows use at
	/// 40012 and 40011.
	/// </summary>
	public const int GOOD_TRY_ASTNV8 = 26;    // 试驾 Aston Martin V8
	public const int GOOD_TRY_MSRT = 27;      // 试驾 Mercedes SRT
	public const int GOOD_TRY_BENZSLS = 28;   // 试驾 Mercad SLS
	/// <summary>
	/// Ids 29 to 32 use the same rotation as the car rows: 40033, 40030, 40031 and 40032 in place
	/// of 40030 to 40033.
	/// </summary>
	public const int GOOD_TRY_FERRARILA = 29; // 试驾 Ferrari LaFerrari
	public const int GOOD_TRY_LAMBO750 = 30;  // 试驾 兰博基尼 750
	public const int GOOD_TRY_MCLARENP1 = 31; // 试驾 McLaren P1
	public const int GOOD_TRY_LAMBOVEN = 32;  // 试驾 Lamborghini Veneno 
	public const int GOOD_TRY_PAGANI = 33;    // 试驾 Pagani Huayra
	public const int GOOD_TRY_KONEI = 34;     // 试驾 Koenigsegg CCXR
	public const int GOOD_TRY_BUGATTI = 35;   // 试驾 Bugatti Veyron
	public const int GOOD_TRY_LYKAN = 36;     // 试驾 W Motors Lykan
	public const int GOOD_TRY_SHELBY = 37;    // 试驾 Shelby
	/// <summary>
	/// The nine SHOP_URD rows, ids 38 to 46, all pass 5 and 1 as the tenth and eleventh arguments.
	/// The eighth argument does not rise with id: it runs 0, 5000, 10000, 3000, 5000, 1000, 2000,
	/// 500, 1000.
	/// </summary>
	public const int GOOD_RUD_0 = 38;         // 深黑外觀
	public const int GOOD_URD_S13 = 39;       // 純黑外觀
	public const int GOOD_URD_S45 = 40;       // 紅色風暴
	public const int GOOD_URD_A13 = 41;       // 魅幻炫黑
	public const int GOOD_URD_A45 = 42;       // 烈羽怒影
	public const int GOOD_URD_B13 = 43;       // 雷神天怒
	public const int GOOD_URD_B45 = 44;       // 鐵蹄戰豹
	public const int GOOD_URD_C13 = 45;       // 七彩霓
	public const int GOOD_URD_C45 = 46;       // 復古玛薩利
	/// <summary>
	/// The SHOP_PNT block covers ids 47 to 52. The rows for GOOD_PNT_2 to GOOD_PNT_4 are the only
	/// ones in this block with 0 as the seventh argument, and their eighth arguments are 200, 600
	/// and 800, against 0 and 18000 for the first two rows.
	/// </summary>
	public const int GOOD_PNT_0 = 47;         // 輪胎磨損重置
	public const int GOOD_PNT_1 = 48;         // 強化胎面 肌力消耗降低
	public const int GOOD_PNT_2 = 49;         // 散熱效能加強 過低或過熱時能量適回
	public const int GOOD_PNT_3 = 50;         // 操控系統加強 反應時間下降難以操控
	public const int GOOD_PNT_4 = 51;         // 引擎加速系統加強 基礎速度飆升
	/// <summary>
	/// Although this row shares the SHOP_PNT category, it is the only one in the block with its own
	/// numeric set: 483 as the third argument and 484, 485, 486 as the last three ints, where the
	/// other five rows use 479 and 480, 481, 482.
	/// </summary>
	public const int GOOD_PNT_ALL = 52;       // 頂級五件組
	/// <summary>
	/// The ten SHOP_CPT rows, ids 53 to 62, all pass 0 as the sixth argument and 1 as the seventh.
	/// Their eighth argument climbs in pairs, 0, 8000, 8000, 18000, 18000, 28000, 28000, 38000,
	/// 38000, and the last row, GOOD_CPT_EXAM, returns to 0.
	/// </summary>
	public const int GOOD_CPT_1 = 53;         // 學員資格
	public const int GOOD_CPT_2 = 54;         // 初階街頭廝殺戰士
	public const int GOOD_CPT_3 = 55;         // 中階街頭廝殺戰士
	public const int GOOD_CPT_4 = 56;         // 高階街頭廝殺戰士
	public const int GOOD_CPT_5 = 57;         // 街頭廝殺女戰士
	public const int GOOD_CPT_6 = 58;         // 街頭廝殺女戰士
	public const int GOOD_CPT_7 = 59;         // 街頭廝殺女戰士
	public const int GOOD_CPT_8 = 60;         // 終極 M賽房
	public const int GOOD_CPT_9 = 61;         // 終極 M賽房
	public const int GOOD_CPT_EXAM = 62;      // 它媽的駕訓班
	/// <summary>
	/// The ticket ids are offset by one from the levels in their comments: RANK1 spans two levels,
	/// so RANK_n for n of 2 or more maps to level n + 1. For example, RANK9 maps to level 10. The
	/// eighth argument runs 2800, 2800, 3800, 3800, then 4800 for RANK5 to RANK9.
	/// </summary>
	public const int GOOD_TKT_RANK1 = 63;     // 通關票券（等級1、2）
	public const int GOOD_TKT_RANK2 = 64;     // 通關票券（等級3）
	public const int GOOD_TKT_RANK3 = 65;     // 通關票券（等級4）
	public const int GOOD_TKT_RANK4 = 66;     // 通關票券（等級5）
	public const int GOOD_TKT_RANK5 = 67;     // 通關票券（等級6）
	public const int GOOD_TKT_RANK6 = 68;     // 通關票券（等級7）
	public const int GOOD_TKT_RANK7 = 69;     // 通關票券（等級8）
	public const int GOOD_TKT_RANK8 = 70;     // 通關票券（等級9）
	public const int GOOD_TKT_RANK9 = 71;     // 通關票券（等級10）
	/// <summary>
	/// This row repeats 495 as the third, sixteenth and eighteenth arguments and ends with 516, the
	/// same closing pair of 495 and 516 that both gift rows use.
	/// </summary>
	public const int GOOD_TKT_FREE = 72;      // 買斷遊戲
	/// <summary>
	/// The two gift rows are the only ones that fill the twelfth and thirteenth arguments (3 with
	/// 50, and 3 with 40); every other row passes null there. They are also the only rows whose
	/// category shares one constant block but whose third argument differs per row, 507 and 508.
	/// </summary>
	public const int GOOD_GIFT_1 = 73;        // 免費寶箱
	public const int GOOD_GIFT_2 = 74;        // 快速寶箱
	/// <summary>
	/// Is one past GOOD_GIFT_2 and equal to the number of rows in datas, 75. It must move together
	/// with any added or removed good, or the constant range and the table length drift apart.
	/// </summary>
	public const int _ID_MAX = 75;

	/// <summary>
	/// Each row passes the good's id first; second id + 40001, except the rotated car and trial
	/// rows; third a number shared across most of its block; then the category string and "All",
	/// which every row uses. In every row the fourteenth, fifteenth and seventeenth arguments are
	/// null. static readonly fixes only the array reference, so code elsewhere can still replace
	/// individual elements.
	/// </summary>
	public static readonly ShopInfo[] datas =
	{
		new ShopInfo( GOOD_COIN_1, GOOD_COIN_1 + 40001, 450, "SHOP_COIN", "All", 1, 0, 400, null, 1, 40000, null, null, null, null, 451, null, 452, 453 ),  // 金幣
		new ShopInfo( GOOD_COIN_2, GOOD_COIN_2 + 40001, 450, "SHOP_COIN", "All", 1, 0, 600, 8f, 1, 75000, null, null, null, null, 451, null, 452, 453 ),    // 金幣
		new ShopInfo( GOOD_COIN_3, GOOD_COIN_3 + 40001, 450, "SHOP_COIN", "All", 1, 0, 900, 6f, 1, 150000, null, null, null, null, 451, null, 452, 453),     // 金幣

		new ShopInfo( GOOD_N2O_1, GOOD_N2O_1 + 40001, 454, "SHOP_N2O", "All", 1, 0, 200, null, 3, 10, null, null, null, null, 455, null, 456, 457 ),          // N2O
		new ShopInfo( GOOD_N2O_2, GOOD_N2O_2 + 40001, 454, "SHOP_N2O", "All", 1, 0, 800, 8, 3, 50, null, null, null, null, 455, null, 456, 457 ),             // N2O
		new ShopInfo( GOOD_N2O_3, GOOD_N2O_3 + 40001, 454, "SHOP_N2O", "All", 1, 0, 900, 6, 3, 75, null, null, null, null, 455, null, 456, 457 ),             // N2O

		new ShopInfo( GOOD_CAMARO, GOOD_CAMARO + 40001, 458, "SHOP_CAR", "All", 0, 1, 0, null, 1, 0, null, null, null, null, 459, null, 460, 461 ),             // Chevy Camaro
		new ShopInfo( GOOD_TESLA, GOOD_TESLA + 40001, 458, "SHOP_CAR", "All", 0, 1, 28000, null, 2, 1, null, null, null, null, 459, null, 460, 461 ),            // Tesla
		new ShopInfo( GOOD_PSCH911, GOOD_PSCH911 + 40001, 458, "SHOP_CAR", "All", 0, 0, 800, null, 2, 2, null, null, null, null, 459, null, 460, 461 ),         // Porsche 911
		new ShopInfo( GOOD_AUDIR8, GOOD_AUDIR8 + 40001, 458, "SHOP_CAR", "All", 0, 1, 170000, null, 2, 3, null, null, null, null, 459, null, 460, 461 ),         // Audi R8
		new ShopInfo( GOOD_ASTNV8, 40012, 458, "SHOP_CAR", "All", 0, 1, 190000, null, 2, 4, null, null, null, null, 459, null, 460, 461 ),         // Aston Martin V8
		new ShopInfo( GOOD_MSRT, 40011, 458, "SHOP_CAR", "All", 0, 1, 220000, null, 2, 5, null, null, null, null, 459, null, 460, 461 ),            // Mercedes SRT
		new ShopInfo( GOOD_BENZSLS, GOOD_BENZSLS + 40001, 458, "SHOP_CAR", "All", 0, 1, 270000, null, 2, 6, null, null, null, null, 459, null, 460, 461 ),        // Mercad SLS
		new ShopInfo( GOOD_FERRARILA, 40017, 458, "SHOP_CAR", "All", 0, 1, 290000, null, 2, 7, null, null, null, null, 459, null, 460, 461 ),    // Ferrari LaFerrari
		new ShopInfo( GOOD_LAMBO750, 40014, 458, "SHOP_CAR", "All", 0, 1, 320000, null, 2, 8, null, null, null, null, 459, null, 460, 461 ),     // 兰博基尼 750
		new ShopInfo( GOOD_MCLARENP1, 40015, 458, "SHOP_CAR", "All", 0, 1, 350000, null, 2, 9, null, null, null, null, 459, null, 460, 461 ),    // McLaren P1
		new ShopInfo( GOOD_LAMBOVEN, 40016, 458, "SHOP_CAR", "All", 0, 1, 390000, null, 2, 10, null, null, null, null, 459, null, 460, 461 ),     // Lamborghini Veneno 
		new ShopInfo( GOOD_PAGANI, GOOD_PAGANI + 40001, 458, "SHOP_CAR", "All", 0, 1, 470000, null, 2, 11, null, null, null, null, 459, null, 460, 461 ),      // Pagani Huayra
		new ShopInfo( GOOD_KONEI, GOOD_KONEI + 40001, 458, "SHOP_CAR", "All", 0, 1, 490000, null, 2, 12, null, null, null, null, 459, null, 460, 461 ),      // Koenigsegg CCXR
		new ShopInfo( GOOD_BUGATTI, GOOD_BUGATTI + 40001, 458, "SHOP_CAR", "All", 0, 1, 580000, null, 2, 13, null, null, null, null, 459, null, 460, 461 ),    // Bugatti Veyron
		new ShopInfo( GOOD_LYKAN, GOOD_LYKAN + 40001, 458, "SHOP_CAR", "All", 0, 1, 780000, null, 2, 14, null, null, null, null, 459, null, 460, 461 ),        // W Motors Lykan
		new ShopInfo( GOOD_SHELBY, GOOD_SHELBY + 40001, 458, "SHOP_CAR", "All", 0, 1, 880000, null, 2, 15, null, null, null, null, 459, null, 460, 461 ),         // Shelby

		new ShopInfo( GOOD_TRY_CAMARO, GOOD_TRY_CAMARO + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 0, null, 2, 0, null, null, null, null, 463, null, 464, 465 ),     // Chevy Camaro
		new ShopInfo( GOOD_TRY_TESLA, GOOD_TRY_TESLA + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 4000, null, 2, 1, null, null, null, null, 463, null, 464, 465 ),         // Tesla
		new ShopInfo( GOOD_TRY_PSCH911, GOOD_TRY_PSCH911 + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 6000, null, 2, 2, null, null, null, null, 463, null, 464, 465 ),         // Porsche 911
		new ShopInfo( GOOD_TRY_AUDIR8, GOOD_TRY_AUDIR8 + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 8000, null, 2, 3, null, null, null, null, 463, null, 464, 465 ),          // Audi R8
		new ShopInfo( GOOD_TRY_ASTNV8, 40028, 462, "SHOP_TRYCAR", "All", 1, 1, 8000, null, 2, 4, null, null, null, null, 463, null, 464, 465 ),          // Aston Martin V8
		new ShopInfo( GOOD_TRY_MSRT, 40027, 462, "SHOP_TRYCAR", "All", 1, 1, 8000, null, 2, 5, null, null, null, null, 463, null, 464, 465 ),             // Mercedes SRT
		new ShopInfo( GOOD_TRY_BENZSLS, GOOD_TRY_BENZSLS + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 6, null, null, null, null, 463, null, 464, 465 ),         // Mercad SLS
		new ShopInfo( GOOD_TRY_FERRARILA, 40033, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 7, null, null, null, null, 463, null, 464, 465 ), // Ferrari LaFerrari
		new ShopInfo( GOOD_TRY_LAMBO750, 40030, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 8, null, null, null, null, 463, null, 464, 465 ),  // 兰博基尼 750
		new ShopInfo( GOOD_TRY_MCLARENP1, 40031, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 9, null, null, null, null, 463, null, 464, 465 ),  // McLaren P1
		new ShopInfo( GOOD_TRY_LAMBOVEN, 40032, 462, "SHOP_TRYCAR", "All", 1, 1, 18000, null, 2, 10, null, null, null, null, 463, null, 464, 465 ),   // Lamborghini Veneno 
		new ShopInfo( GOOD_TRY_PAGANI, GOOD_TRY_PAGANI + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 11, null, null, null, null, 463, null, 464, 465 ),       // Pagani Huayra
		new ShopInfo( GOOD_TRY_KONEI, GOOD_TRY_KONEI + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 12, null, null, null, null, 463, null, 464, 465 ),        // Koenigsegg CCXR
		new ShopInfo( GOOD_TRY_BUGATTI, GOOD_TRY_BUGATTI + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 13, null, null, null, null, 463, null, 464, 465 ),    // Bugatti Veyron
		new ShopInfo( GOOD_TRY_LYKAN, GOOD_TRY_LYKAN + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 14, null, null, null, null, 463, null, 464, 465 ),      // W Motors Lykan
		new ShopInfo( GOOD_TRY_SHELBY, GOOD_TRY_SHELBY + 40001, 462, "SHOP_TRYCAR", "All", 1, 1, 28000, null, 2, 15, null, null, null, null, 463, null, 464, 465 ),       // Shelby

		new ShopInfo( GOOD_RUD_0, GOOD_RUD_0 + 40001, 467, "SHOP_URD", "All", 1, 1, 0, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),       // 深黑外觀
		new ShopInfo( GOOD_URD_S13, GOOD_URD_S13 + 40001, 467, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),  // 純黑外觀
		new ShopInfo( GOOD_URD_S45, GOOD_URD_S45 + 40001, 467, "SHOP_URD", "All", 1, 1, 10000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),  // 紅色風暴
		new ShopInfo( GOOD_URD_A13, GOOD_URD_A13 + 40001, 467, "SHOP_URD", "All", 1, 1, 3000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),   // 魅幻炫黑
		new ShopInfo( GOOD_URD_A45, GOOD_URD_A45 + 40001, 467, "SHOP_URD", "All", 1, 1, 5000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),   // 烈羽怒影
		new ShopInfo( GOOD_URD_B13, GOOD_URD_B13 + 40001, 467, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),   // 雷神天怒
		new ShopInfo( GOOD_URD_B45, GOOD_URD_B45 + 40001, 467, "SHOP_URD", "All", 1, 1, 2000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),   // 鐵蹄戰豹
		new ShopInfo( GOOD_URD_C13, GOOD_URD_C13 + 40001, 467, "SHOP_URD", "All", 1, 1, 500, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),     // 七彩霓
		new ShopInfo( GOOD_URD_C45, GOOD_URD_C45 + 40001, 467, "SHOP_URD", "All", 1, 1, 1000, null, 5, 1, null, null, null, null, 468, null, 469, 470 ),     // 復古玛薩利

		new ShopInfo( GOOD_PNT_0, GOOD_PNT_0 + 40001, 479, "SHOP_PNT", "All", 1, 1, 0, null, 4, 1, null, null, null, null, 480, null, 481, 482 ),             // 輪胎磨損重置
		new ShopInfo( GOOD_PNT_1, GOOD_PNT_1 + 40001, 479, "SHOP_PNT", "All", 1, 1, 18000, null, 4, 1, null, null, null, null, 480, null, 481, 482 ),          // 強化胎面 肌力消耗降低
		new ShopInfo( GOOD_PNT_2, GOOD_PNT_2 + 40001, 479, "SHOP_PNT", "All", 1, 0, 200, null, 4, 1, null, null, null, null, 480, null, 481, 482 ),            // 散熱效能加強 過低或過熱時能量適回
		new ShopInfo( GOOD_PNT_3, GOOD_PNT_3 + 40001, 479, "SHOP_PNT", "All", 1, 0, 600, null, 4, 1, null, null, null, null, 480, null, 481, 482 ),            // 操控系統加強 反應時間下降難以操控
		new ShopInfo( GOOD_PNT_4, GOOD_PNT_4 + 40001, 479, "SHOP_PNT", "All", 1, 0, 800, null, 4, 1, null, null, null, null, 480, null, 481, 482 ),            // 引擎加速系統加強 基礎速度飆升         
		new ShopInfo( GOOD_PNT_ALL, GOOD_PNT_ALL + 40001, 483, "SHOP_PNT", "All", 1, 1, 280000, null, 4, 1, null, null, null, null, 484, null, 485, 486 ),       // 頂級五件組

		new ShopInfo( GOOD_CPT_1, GOOD_CPT_1 + 40001, 487, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),       // 學員資格
		new ShopInfo( GOOD_CPT_2, GOOD_CPT_2 + 40001, 487, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),    // 初階街頭廝殺戰士
		new ShopInfo( GOOD_CPT_3, GOOD_CPT_3 + 40001, 487, "SHOP_CPT", "All", 0, 1, 8000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),    // 中階街頭廝殺戰士
		new ShopInfo( GOOD_CPT_4, GOOD_CPT_4 + 40001, 487, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),   // 高階街頭廝殺戰士
		new ShopInfo( GOOD_CPT_5, GOOD_CPT_5 + 40001, 487, "SHOP_CPT", "All", 0, 1, 18000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),   // 街頭廝殺女戰士
		new ShopInfo( GOOD_CPT_6, GOOD_CPT_6 + 40001, 487, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),   // 街頭廝殺女戰士
		new ShopInfo( GOOD_CPT_7, GOOD_CPT_7 + 40001, 487, "SHOP_CPT", "All", 0, 1, 28000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),   // 街頭廝殺女戰士
		new ShopInfo( GOOD_CPT_8, GOOD_CPT_8 + 40001, 487, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),   // 終極 M賽房
		new ShopInfo( GOOD_CPT_9, GOOD_CPT_9 + 40001, 487, "SHOP_CPT", "All", 0, 1, 38000, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),   // 終極 M賽房
		new ShopInfo( GOOD_CPT_EXAM, GOOD_CPT_EXAM + 40001, 487, "SHOP_CPT", "All", 0, 1, 0, null, 6, 1, null, null, null, null, 488, null, 489, 490 ),    // 它媽的駕訓班

		new ShopInfo( GOOD_TKT_RANK1, GOOD_TKT_RANK1 + 40001, 491, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級1、2）
		new ShopInfo( GOOD_TKT_RANK2, GOOD_TKT_RANK2 + 40001, 491, "SHOP_TKT", "All", 1, 1, 2800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級3）
		new ShopInfo( GOOD_TKT_RANK3, GOOD_TKT_RANK3 + 40001, 491, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級4）
		new ShopInfo( GOOD_TKT_RANK4, GOOD_TKT_RANK4 + 40001, 491, "SHOP_TKT", "All", 1, 1, 3800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級5）
		new ShopInfo( GOOD_TKT_RANK5, GOOD_TKT_RANK5 + 40001, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級6）
		new ShopInfo( GOOD_TKT_RANK6, GOOD_TKT_RANK6 + 40001, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級7）
		new ShopInfo( GOOD_TKT_RANK7, GOOD_TKT_RANK7 + 40001, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級8）
		new ShopInfo( GOOD_TKT_RANK8, GOOD_TKT_RANK8 + 40001, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級9）
		new ShopInfo( GOOD_TKT_RANK9, GOOD_TKT_RANK9 + 40001, 491, "SHOP_TKT", "All", 1, 1, 4800, null, 7, 1, null, null, null, null, 492, null, 493, 494 ),      // 通關票券（等級10）
		new ShopInfo( GOOD_TKT_FREE, GOOD_TKT_FREE + 40001, 495, "SHOP_TKT", "All", 1, 1, 0, null, 7, 1, null, null, null, null, 495, null, 495, 516 ),          // 買斷遊戲

		new ShopInfo( GOOD_GIFT_1, GOOD_GIFT_1 + 40001, 507, "SHOP_GIFT", "All", 0, 0, 800, 4, 1, 100000, 3, 50, null, null, 509, null, 495, 516 ),             // 免費寶箱
		new ShopInfo( GOOD_GIFT_2, GOOD_GIFT_2 + 40001, 508, "SHOP_GIFT", "All", 1, 0, 900, 5, 1, 100000, 3, 40, null, null, 510, null, 495, 516 ),             // 快速寶箱
	};
}
