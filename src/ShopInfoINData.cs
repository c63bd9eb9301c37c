/*
 * Defines a fixed catalogue of 76 shop rows: one static ShopInfo array, plus integer constants
 * that name each row's slot. Callers pick a row by indexing datas with a GOOD_ constant. Rows come
 * in runs that share the third and fourth arguments; for example, every "SHOP_CAR" row passes 458.
 * Most runs also pass the third argument plus one, two and three as the sixteenth, eighteenth and
 * nineteenth arguments, for example 450 with 451, 452 and 453. Every row passes "All" as the fifth
 * argument and null as the fourteenth, fifteenth and seventeenth.
 */
using UnityEngine;
using System;


/// <summary>
/// The class holds only constants and one static table. The readonly on datas fixes the array
/// reference but not its slots, so a row assigned at run time replaces that row for every later
/// reader.
/// </summary>
public class ShopInfoINData
{
	// --- GOOD ---
	public const Int32 GOOD_COIN_1		= 0;
	/// <summary>
	/// GOOD_COIN_4 also reuses 450, 451, 452 and 453, but it sits at 75 rather than 3. A loop from
	/// GOOD_COIN_1 to GOOD_COIN_3 therefore leaves it out.
	/// </summary>
	public const Int32 GOOD_COIN_2		= 1;
	/// <summary>
	/// The three coin rows pass 1 as the tenth argument. The eighth argument rises 60, 240, 900 as
	/// the eleventh rises 40000, 200000, 1000000. Only COIN_1 passes null as the ninth argument;
	/// COIN_2 and COIN_3 pass 8f and 6f.
	/// </summary>
	public const Int32 GOOD_COIN_3		= 2;
	/// <summary>
	/// The N2O rows (3 to 5) follow the coin layout with 454. They pass 3 as the tenth argument,
	/// 10, 50 and 500 as the eleventh, 30, 120 and 900 as the eighth, and null, 8f and 6f as the
	/// ninth.
	/// </summary>
	public const Int32 GOOD_N2O_1		= 3;
	public const Int32 GOOD_N2O_2		= 4;
	public const Int32 GOOD_N2O_3		= 5;
	/// <summary>
	/// This opens the 16 car slots, 6 to 21. In each car row the eleventh argument equals the
	/// constant minus GOOD_CAMARO; for example, GOOD_PAGANI gives 17 - 6 = 11, the value its row
	/// passes. A car inserted mid-run must renumber both the slots and these values to keep them
	/// matched.
	/// </summary>
	public const Int32 GOOD_CAMARO		= 6;
	/// <summary>
	/// Camaro is the only car row passing 1 as the tenth argument; the rest pass 2. The rows with 1
	/// as the seventh argument (Camaro, Tesla, AudiR8, BenzSLS) pass 0, 28000, 128000 and 198000 as
	/// the eighth. The other car rows pass 120 up to 900.
	/// </summary>
	public const Int32 GOOD_TESLA		= 7;
	public const Int32 GOOD_PSCH911		= 8;
	public const Int32 GOOD_AUDIR8		= 9;
	public const Int32 GOOD_ASTNV8		= 10;
	public const Int32 GOOD_MSRT		= 11;
	public const Int32 GOOD_BENZSLS		= 12;
	public const Int32 GOOD_FERRARILA	= 13;
	public const Int32 GOOD_LAMBO750	= 14;
	public const Int32 GOOD_MCLARENP1	= 15;
	public const Int32 GOOD_LAMBOVEN	= 16;
	public const Int32 GOOD_PAGANI		= 17;
	public const Int32 GOOD_KONEI		= 18;
	public const Int32 GOOD_BUGATTI		= 19;
	public const Int32 GOOD_LYKAN		= 20;
	public const Int32 GOOD_SHELBY		= 21;
	/// <summary>
	/// The try run (22 to 37) lists the same 16 cars in the same order, so each GOOD_TRY_ constant
	/// equals its car's constant plus 16, for example 35 = 19 + 16 for Bugatti. That offset holds
	/// only while both runs keep equal length and order. The eleventh argument again runs from 0 to
	/// 15.
	/// </summary>
	public const Int32 GOOD_TRY_CAMARO		= 22;
	/// <summary>
	/// Every try row passes 462, flags 1 and 1, and 2 as the tenth argument. The eighth argument
	/// steps in tiers: 0, 4000, 6000, then 8000 for three cars, 18000 for five and 28000 for five.
	/// </summary>
	public const Int32 GOOD_TRY_TESLA		= 23;
	public const Int32 GOOD_TRY_PSCH911		= 24;
	public const Int32 GOOD_TRY_AUDIR8		= 25;
	/// <summary>
	/// Each try row's second argument is its car row's second argument plus 16. The car run's
	/// out-of-order values therefore carry over: 40028 here, 40027 for MSRT and 40033 for
	/// FERRARILA.
	/// </summary>
	public const Int32 GOOD_TRY_ASTNV8		= 26;
	public const Int32 GOOD_TRY_MSRT		= 27;
	public const Int32 GOOD_TRY_BENZSLS		= 28;
	public const Int32 GOOD_TRY_FERRARILA	= 29;
	public const Int32 GOOD_TRY_LAMBO750	= 30;
	public const Int32 GOOD_TRY_MCLARENP1	= 31;
	public const Int32 GOOD_TRY_LAMBOVEN	= 32;
	public const Int32 GOOD_TRY_PAGANI		= 33;
	public const Int32 GOOD_TRY_KONEI		= 34;
	public const Int32 GOOD_TRY_BUGATTI		= 35;
	public const Int32 GOOD_TRY_LYKAN		= 36;
	public const Int32 GOOD_TRY_SHELBY		= 37;
	/// <summary>
	/// GOOD_RUD_0 has its own prefix, but its row matches the URD rows except for the first two
	/// arguments and 0 as the eighth. A search on the fourth argument "SHOP_URD" therefore returns
	/// nine rows.
	/// </summary>
	public const Int32 GOOD_RUD_0		= 38;
	/// <summary>
	/// The eight URD slots (39 to 46) pair up by letter. In each pair the 45 row passes twice the
	/// 13 row's eighth argument, except the A pair's 5000 against 3000. Those values fall from the
	/// S pair (5000, 10000) to the C pair (500, 1000).
	/// </summary>
	public const Int32 GOOD_URD_S13		= 39;
	public const Int32 GOOD_URD_S45		= 40;
	public const Int32 GOOD_URD_A13		= 41;
	public const Int32 GOOD_URD_A45		= 42;
	public const Int32 GOOD_URD_B13		= 43;
	public const Int32 GOOD_URD_B45		= 44;
	public const Int32 GOOD_URD_C13		= 45;
	public const Int32 GOOD_URD_C45		= 46;
	/// <summary>
	/// PNT_0 to PNT_4 share 479 and pass 0, 18000, 20000, 50000 and 90000 as the eighth argument.
	/// All six PNT rows pass 4 and 1 as the tenth and eleventh arguments.
	/// </summary>
	public const Int32 GOOD_PNT_0		= 47;
	public const Int32 GOOD_PNT_1		= 48;
	public const Int32 GOOD_PNT_2		= 49;
	public const Int32 GOOD_PNT_3		= 50;
	public const Int32 GOOD_PNT_4		= 51;
	/// <summary>
	/// PNT_ALL shares "SHOP_PNT" with the rows above but passes 483 with 484, 485 and 486, 0 as the
	/// seventh argument and 300 as the eighth. Grouping by the third argument separates it from the
	/// other PNT rows; grouping by the fourth does not.
	/// </summary>
	public const Int32 GOOD_PNT_ALL		= 52;
	/// <summary>
	/// The ten CPT rows (53 to 62) all pass 487, flags 0 and 1, and 6 and 1 as the tenth and
	/// eleventh arguments. After CPT_1's 0, the eighth arguments come in pairs: 8000, 18000, 28000,
	/// 38000.
	/// </summary>
	public const Int32 GOOD_CPT_1	= 53;
	public const Int32 GOOD_CPT_2	= 54;
	public const Int32 GOOD_CPT_3	= 55;
	public const Int32 GOOD_CPT_4	= 56;
	public const Int32 GOOD_CPT_5	= 57;
	public const Int32 GOOD_CPT_6	= 58;
	public const Int32 GOOD_CPT_7	= 59;
	public const Int32 GOOD_CPT_8	= 60;
	public const Int32 GOOD_CPT_9	= 61;
	/// <summary>
	/// CPT_EXAM passes 0 as the eighth argument right after CPT_9's 38000, so values in this run
	/// are not ordered by slot.
	/// </summary>
	public const Int32 GOOD_CPT_EXAM= 62;
	/// <summary>
	/// RANK1 to RANK9 (63 to 71) share 491 and pass 7 and 1 as the tenth and eleventh arguments.
	/// Their eighth arguments are 2800 twice, 3800 twice, then 4800 from RANK5 through RANK9.
	/// </summary>
	public const Int32 GOOD_TKT_RANK1	= 63;
	public const Int32 GOOD_TKT_RANK2	= 64;
	public const Int32 GOOD_TKT_RANK3	= 65;
	public const Int32 GOOD_TKT_RANK4	= 66;
	public const Int32 GOOD_TKT_RANK5	= 67;
	public const Int32 GOOD_TKT_RANK6	= 68;
	public const Int32 GOOD_TKT_RANK7	= 69;
	public const Int32 GOOD_TKT_RANK8	= 70;
	public const Int32 GOOD_TKT_RANK9	= 71;
	/// <summary>
	/// TKT_FREE keeps "SHOP_TKT" but passes 495 as its third, sixteenth and eighteenth arguments,
	/// 516 as the nineteenth, and 0 as the eighth. Both gift rows share that 495, 516 tail.
	/// </summary>
	public const Int32 GOOD_TKT_FREE	= 72;
	/// <summary>
	/// The two gift rows are the only ones with values in the twelfth and thirteenth arguments.
	/// Each pairs 1 with an amount in the tenth and eleventh arguments, as the coin rows do, and 3
	/// with an amount in the twelfth and thirteenth; 3 is the N2O rows' tenth argument. Here the
	/// amounts are 400000 and 50.
	/// </summary>
	public const Int32 GOOD_GIFT_1		= 73;
	/// <summary>
	/// GIFT_2 also differs from GIFT_1 in more than amounts. It passes 508 and 510 in place of 507
	/// and 509, 1 rather than 0 as the sixth argument, 180 against 300 as the eighth, and 5f
	/// against 4f as the ninth.
	/// </summary>
	public const Int32 GOOD_GIFT_2		= 74;
	/// <summary>
	/// Slot 75 in datas, this constant's value, holds the "SHOP_HIDE" coin pack, which is built
	/// with this constant as its first argument.
	/// </summary>
	public const Int32 GOOD_COIN_4		= 75;
	/// <summary>
	/// 76 is the number of rows in datas, one past the hidden coin pack at its end.
	/// </summary>
	public const Int32 _ID_MAX			= 76;

	/// <summary>
	/// The rows follow constant order. Each row from GOOD_COIN_1 to GOOD_COIN_4 sits at the index
	/// equal to its first argument, e.g. datas[GOOD_TESLA] is the Tesla row at index 7. Inserting
	/// or reordering a row shifts every later index. The second column does not track the index:
	/// GOOD_ASTNV8 (10) has 40012, GOOD_MSRT (11) has 40011 and GOOD_FERRARILA (13) has 40017, so
	/// it cannot be computed as 40001 plus the index.
	/// </summary>
	public static readonly ShopInfo[] datas = new ShopInfo[]
	{
		// --- COIN ---
		new ShopInfo (GOOD_COIN_1	, 40001	, 450	, "SHOP_COIN"	, "All"	, 1, 0	,    60,  null	, 1, 40000		, null, null, null, null, 451	, null	, 452	, 453	),
		new ShopInfo (GOOD_COIN_2	, 40002	, 450	, "SHOP_COIN"	, "All"	, 1, 0	,   240,  8f	, 1, 200000		, null, null, null, null, 451	, null	, 452	, 453	),
		new ShopInfo (GOOD_COIN_3	, 40003	, 450	, "SHOP_COIN"	, "All"	, 1, 0	,   900,  6f	, 1, 1000000	, null, null, null, null, 451	, null	, 452	, 453	),

		// --- N2O ---
		new ShopInfo (GOOD_N2O_1	, 40004	, 454	, "SHOP_N2O"	, "All"	, 1, 0	,    30,  null	, 3, 10			, null, null, null, null, 455	, null	, 456	, 457	),
		new ShopInfo (GOOD_N2O_2	, 40005	, 454	, "SHOP_N2O"	, "All"	, 1, 0	,   120,  8f	, 3, 50			, null, null, null, null, 455	, null	, 456	, 457	),
		new ShopInfo (GOOD_N2O_3	, 40006	, 454	, "SHOP_N2O"	, "All"	, 1, 0	,   900,  6f	, 3, 500		, null, null, null, null, 455	, null	, 456	, 457	),

		// --- BUY CAR ---
		new ShopInfo (GOOD_CAMARO	, 40007	, 458	, "SHOP_CAR"	, "All"	, 0, 1	,     0,  null	, 1, 0			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_TESLA	, 40008	, 458	, "SHOP_CAR"	, "All"	, 0, 1	, 28000,  null	, 2, 1			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_PSCH911	, 40009	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   120,  null	, 2, 2			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_AUDIR8	, 40010	, 458	, "SHOP_CAR"	, "All"	, 0, 1	, 128000, null	, 2, 3			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_ASTNV8	, 40012	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   180,  null	, 2, 4			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_MSRT		, 40011	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   220,  null	, 2, 5			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_BENZSLS	, 40013	, 458	, "SHOP_CAR"	, "All"	, 0, 1	, 198000, null	, 2, 6			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_FERRARILA	, 40017	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   280,  null	, 2, 7			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_LAMBO750	, 40014	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   300,  null	, 2, 8			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_MCLARENP1	, 40015	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   340,  null	, 2, 9			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_LAMBOVEN	, 40016	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   360,  null	, 2, 10			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_PAGANI	, 40018	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   400,  null	, 2, 11			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_KONEI	, 40019	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   500,  null	, 2, 12			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_BUGATTI	, 40020	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   600,  null	, 2, 13			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_LYKAN	, 40021	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   700,  null	, 2, 14			, null, null, null, null, 459	, null	, 460	, 461	),
		new ShopInfo (GOOD_SHELBY	, 40022	, 458	, "SHOP_CAR"	, "All"	, 0, 0	,   900,  null	, 2, 15			, null, null, null, null, 459	, null	, 460	, 461	),

		// --- TRY CAR ---
		new ShopInfo (GOOD_TRY_CAMARO	, 40023	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	,     0,  null	, 2, 0		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_TESLA	, 40024	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	,  4000,  null	, 2, 1		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_PSCH911	, 40025	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	,  6000,  null	, 2, 2		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_AUDIR8	, 40026	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	,  8000,  null	, 2, 3		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_ASTNV8	, 40028	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	,  8000,  null	, 2, 4		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_MSRT		, 40027	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	,  8000,  null	, 2, 5		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_BENZSLS	, 40029	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 18000,  null	, 2, 6		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_FERRARILA, 40033	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 18000,  null	, 2, 7		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_LAMBO750	, 40030	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 18000,  null	, 2, 8		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_MCLARENP1, 40031	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 18000,  null	, 2, 9		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_LAMBOVEN	, 40032	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 18000,  null	, 2, 10		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_PAGANI	, 40034	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 28000,  null	, 2, 11		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_KONEI	, 40035	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 28000,  null	, 2, 12		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_BUGATTI	, 40036	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 28000,  null	, 2, 13		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_LYKAN	, 40037	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 28000,  null	, 2, 14		, null, null, null, null, 463	, null	, 464	, 465	),
		new ShopInfo (GOOD_TRY_SHELBY	, 40038	, 462	, "SHOP_TRYCAR"	, "All"	, 1, 1	, 28000,  null	, 2, 15		, null, null, null, null, 463	, null	, 464	, 465	),

		// --- UPGRADE RUD ---
		new ShopInfo (GOOD_RUD_0	, 40039	, 467	, "SHOP_URD"	, "All"	, 1, 1	,     0,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),

		// --- UPGRADE URD ---
		new ShopInfo (GOOD_URD_S13	, 40040	, 467	, "SHOP_URD"	, "All"	, 1, 1	,  5000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_S45	, 40041	, 467	, "SHOP_URD"	, "All"	, 1, 1	, 10000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_A13	, 40042	, 467	, "SHOP_URD"	, "All"	, 1, 1	,  3000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_A45	, 40043	, 467	, "SHOP_URD"	, "All"	, 1, 1	,  5000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_B13	, 40044	, 467	, "SHOP_URD"	, "All"	, 1, 1	,  1000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_B45	, 40045	, 467	, "SHOP_URD"	, "All"	, 1, 1	,  2000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_C13	, 40046	, 467	, "SHOP_URD"	, "All"	, 1, 1	,   500,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),
		new ShopInfo (GOOD_URD_C45	, 40047	, 467	, "SHOP_URD"	, "All"	, 1, 1	,  1000,  null	, 5, 1			, null, null, null, null, 468	, null	, 469	, 470	),

		// --- PNT ---
		new ShopInfo (GOOD_PNT_0	, 40048	, 479	, "SHOP_PNT"	, "All"	, 1, 1	,     0,  null	, 4, 1			, null, null, null, null, 480	, null	, 481	, 482	),
		new ShopInfo (GOOD_PNT_1	, 40049	, 479	, "SHOP_PNT"	, "All"	, 1, 1	, 18000,  null	, 4, 1			, null, null, null, null, 480	, null	, 481	, 482	),
		new ShopInfo (GOOD_PNT_2	, 40050	, 479	, "SHOP_PNT"	, "All"	, 1, 1	, 20000,  null	, 4, 1			, null, null, null, null, 480	, null	, 481	, 482	),
		new ShopInfo (GOOD_PNT_3	, 40051	, 479	, "SHOP_PNT"	, "All"	, 1, 1	, 50000,  null	, 4, 1			, null, null, null, null, 480	, null	, 481	, 482	),
		new ShopInfo (GOOD_PNT_4	, 40052	, 479	, "SHOP_PNT"	, "All"	, 1, 1	, 90000,  null	, 4, 1			, null, null, null, null, 480	, null	, 481	, 482	),
		new ShopInfo (GOOD_PNT_ALL	, 40053	, 483	, "SHOP_PNT"	, "All"	, 1, 0	,   300,  null	, 4, 1			, null, null, null, null, 484	, null	, 485	, 486	),

		// --- CPT ---
		new ShopInfo (GOOD_CPT_1	, 40054	, 487	, "SHOP_CPT"	, "All"	, 0, 1	,     0,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_2	, 40055	, 487	, "SHOP_CPT"	, "All"	, 0, 1	,  8000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_3	, 40056	, 487	, "SHOP_CPT"	, "All"	, 0, 1	,  8000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_4	, 40057	, 487	, "SHOP_CPT"	, "All"	, 0, 1	, 18000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_5	, 40058	, 487	, "SHOP_CPT"	, "All"	, 0, 1	, 18000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_6	, 40059	, 487	, "SHOP_CPT"	, "All"	, 0, 1	, 28000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_7	, 40060	, 487	, "SHOP_CPT"	, "All"	, 0, 1	, 28000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_8	, 40061	, 487	, "SHOP_CPT"	, "All"	, 0, 1	, 38000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_9	, 40062	, 487	, "SHOP_CPT"	, "All"	, 0, 1	, 38000,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),
		new ShopInfo (GOOD_CPT_EXAM	, 40063	, 487	, "SHOP_CPT"	, "All"	, 0, 1	,     0,  null	, 6, 1			, null, null, null, null, 488	, null	, 489	, 490	),

		// --- TICKET ---
		new ShopInfo (GOOD_TKT_RANK1	, 40064	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  2800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK2	, 40065	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  2800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK3	, 40066	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  3800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK4	, 40067	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  3800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK5	, 40068	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  4800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK6	, 40069	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  4800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK7	, 40070	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  4800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK8	, 40071	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  4800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_RANK9	, 40072	, 491	, "SHOP_TKT"	, "All"	, 1, 1	,  4800,  null	, 7, 1			, null, null, null, null, 492	, null	, 493	, 494	),
		new ShopInfo (GOOD_TKT_FREE		, 40073	, 495	, "SHOP_TKT"	, "All"	, 1, 1	,     0,  null	, 7, 1			, null, null, null, null, 495	, null	, 495	, 516	),

		// GIFT //
		new ShopInfo (GOOD_GIFT_1		, 40074	, 507	, "SHOP_GIFT"	, "All"	, 0, 0	,   300,  4f	, 1, 400000		, 3, 50, null, null, 509	, null	, 495	, 516	),
		new ShopInfo (GOOD_GIFT_2		, 40075	, 508	, "SHOP_GIFT"	, "All"	, 1, 0	,   180,  5f	, 1, 200000		, 3, 20, null, null, 510	, null	, 495	, 516	),

		// --- COIN ---
		new ShopInfo (GOOD_COIN_4		, 40076	, 450	, "SHOP_HIDE"	, "All"	, 1, 0	,   300,  6f	, 1, 500000		, null, null, null, null, 451	, null	, 452	, 453	)
	};
}
