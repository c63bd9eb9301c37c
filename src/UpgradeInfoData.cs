/// <summary>
/// Gives each upgrade row a flat integer id and stores the rows in a jagged table, datas, where
/// each inner array is one group of six rows for levels 0 through 5. The named constants follow id
/// = group * 6 + level. Each row's first argument repeats that id, and its third and fourth
/// arguments repeat the group and the level, so any id is found at datas[id / 6][id % 6]. For
/// example, id 9 gives datas[1][3], the row built with 9, group 1 and level 3. The class has no
/// methods, so callers index the public table directly.
/// </summary>
public class UpgradeInfoData
{
	/// <summary>
	/// Ids 0 to 5 are group 0, levels 0 to 5. Each later block of six starts 6 above the one
	/// before, so a constant's suffix is its level and its block position is its group.
	/// </summary>
	public const int URD_CAR_CAMARO_0 = 0;
	public const int URD_CAR_CAMARO_1 = 1;
	public const int URD_CAR_CAMARO_2 = 2;
	public const int URD_CAR_CAMARO_3 = 3;
	public const int URD_CAR_CAMARO_4 = 4;
	public const int URD_CAR_CAMARO_5 = 5;
	/// <summary>
	/// Group 1 starts at 1 * 6 = 6, so suffix 3 is 6 + 3 = 9, the row at datas[1][3].
	/// </summary>
	public const int URD_CAR_TESLA_0 = 6;
	public const int URD_CAR_TESLA_1 = 7;
	public const int URD_CAR_TESLA_2 = 8;
	public const int URD_CAR_TESLA_3 = 9;
	public const int URD_CAR_TESLA_4 = 10;
	public const int URD_CAR_TESLA_5 = 11;
	/// <summary>
	/// Group 2 starts at 2 * 6 = 12. These values only match datas because the blocks here and the
	/// inner arrays there are in the same order, so reordering either one breaks lookups.
	/// </summary>
	public const int URD_CAR_PSCH911_0 = 12;
	public const int URD_CAR_PSCH911_1 = 13;
	public const int URD_CAR_PSCH911_2 = 14;
	public const int URD_CAR_PSCH911_3 = 15;
	public const int URD_CAR_PSCH911_4 = 16;
	public const int URD_CAR_PSCH911_5 = 17;
	/// <summary>
	/// Group 3 starts at 18, and its rows carry second arguments 31019 to 31024.
	/// </summary>
	public const int URD_CAR_AUDIR8_0 = 18;
	public const int URD_CAR_AUDIR8_1 = 19;
	public const int URD_CAR_AUDIR8_2 = 20;
	public const int URD_CAR_AUDIR8_3 = 21;
	public const int URD_CAR_AUDIR8_4 = 22;
	public const int URD_CAR_AUDIR8_5 = 23;
	/// <summary>
	/// Group 4 starts at 24. Its rows carry second arguments 31031 to 31036, while group 5 carries
	/// 31025 to 31030, so the second argument cannot be computed from the id and must be read from
	/// the row.
	/// </summary>
	public const int URD_CAR_ASTNV8_0 = 24;
	public const int URD_CAR_ASTNV8_1 = 25;
	public const int URD_CAR_ASTNV8_2 = 26;
	public const int URD_CAR_ASTNV8_3 = 27;
	public const int URD_CAR_ASTNV8_4 = 28;
	public const int URD_CAR_ASTNV8_5 = 29;
	/// <summary>
	/// Group 5 starts at 30; its level 5 row is datas[5][5], id 35.
	/// </summary>
	public const int URD_CAR_MSRT_0 = 30;
	public const int URD_CAR_MSRT_1 = 31;
	public const int URD_CAR_MSRT_2 = 32;
	public const int URD_CAR_MSRT_3 = 33;
	public const int URD_CAR_MSRT_4 = 34;
	public const int URD_CAR_MSRT_5 = 35;
	/// <summary>
	/// Group 6 starts at 36. It is the only group whose seventh and eighth arguments differ (41 and
	/// 43 at levels 1 to 3); in every other row the two are equal.
	/// </summary>
	public const int URD_CAR_BENZSLS_0 = 36;
	public const int URD_CAR_BENZSLS_1 = 37;
	public const int URD_CAR_BENZSLS_2 = 38;
	public const int URD_CAR_BENZSLS_3 = 39;
	public const int URD_CAR_BENZSLS_4 = 40;
	public const int URD_CAR_BENZSLS_5 = 41;
	/// <summary>
	/// Group 7 starts at 42 and ends at 47.
	/// </summary>
	public const int URD_CAR_FERRARILA_0 = 42;
	public const int URD_CAR_FERRARILA_1 = 43;
	public const int URD_CAR_FERRARILA_2 = 44;
	public const int URD_CAR_FERRARILA_3 = 45;
	public const int URD_CAR_FERRARILA_4 = 46;
	public const int URD_CAR_FERRARILA_5 = 47;
	/// <summary>
	/// Group 8 starts at 48. It is one of three groups, with 13 and 18, whose ninth argument is not
	/// 0: levels 1 and 2 share one value and levels 3 to 5 double it, giving 2 then 4 here.
	/// </summary>
	public const int URD_CAR_LAMBO750_0 = 48;
	public const int URD_CAR_LAMBO750_1 = 49;
	public const int URD_CAR_LAMBO750_2 = 50;
	public const int URD_CAR_LAMBO750_3 = 51;
	public const int URD_CAR_LAMBO750_4 = 52;
	public const int URD_CAR_LAMBO750_5 = 53;
	/// <summary>
	/// Group 9 starts at 9 * 6 = 54.
	/// </summary>
	public const int URD_CAR_MCLARENP1_0 = 54;
	public const int URD_CAR_MCLARENP1_1 = 55;
	public const int URD_CAR_MCLARENP1_2 = 56;
	public const int URD_CAR_MCLARENP1_3 = 57;
	public const int URD_CAR_MCLARENP1_4 = 58;
	public const int URD_CAR_MCLARENP1_5 = 59;
	/// <summary>
	/// Group 10 starts at 60.
	/// </summary>
	public const int URD_CAR_LAMBOVEN_0 = 60;
	public const int URD_CAR_LAMBOVEN_1 = 61;
	public const int URD_CAR_LAMBOVEN_2 = 62;
	public const int URD_CAR_LAMBOVEN_3 = 63;
	public const int URD_CAR_LAMBOVEN_4 = 64;
	public const int URD_CAR_LAMBOVEN_5 = 65;
	/// <summary>
	/// Group 11 starts at 66.
	/// </summary>
	public const int URD_CAR_PAGANI_0 = 66;
	public const int URD_CAR_PAGANI_1 = 67;
	public const int URD_CAR_PAGANI_2 = 68;
	public const int URD_CAR_PAGANI_3 = 69;
	public const int URD_CAR_PAGANI_4 = 70;
	public const int URD_CAR_PAGANI_5 = 71;
	/// <summary>
	/// Group 12 starts at 72.
	/// </summary>
	public const int URD_CAR_KONEI_0 = 72;
	public const int URD_CAR_KONEI_1 = 73;
	public const int URD_CAR_KONEI_2 = 74;
	public const int URD_CAR_KONEI_3 = 75;
	public const int URD_CAR_KONEI_4 = 76;
	public const int URD_CAR_KONEI_5 = 77;
	/// <summary>
	/// Group 13 starts at 78, and its ninth argument follows the same pattern as group 8, with 10
	/// at levels 1 and 2 and 20 at levels 3 to 5.
	/// </summary>
	public const int URD_CAR_BUGATTI_0 = 78;
	public const int URD_CAR_BUGATTI_1 = 79;
	public const int URD_CAR_BUGATTI_2 = 80;
	public const int URD_CAR_BUGATTI_3 = 81;
	public const int URD_CAR_BUGATTI_4 = 82;
	public const int URD_CAR_BUGATTI_5 = 83;
	/// <summary>
	/// Group 14 starts at 84.
	/// </summary>
	public const int URD_CAR_LYKAN_0 = 84;
	public const int URD_CAR_LYKAN_1 = 85;
	public const int URD_CAR_LYKAN_2 = 86;
	public const int URD_CAR_LYKAN_3 = 87;
	public const int URD_CAR_LYKAN_4 = 88;
	public const int URD_CAR_LYKAN_5 = 89;
	/// <summary>
	/// Group 15, ids 90 to 95, is the last block with named constants.
	/// </summary>
	public const int URD_CAR_SHELBY_0 = 90;
	public const int URD_CAR_SHELBY_1 = 91;
	public const int URD_CAR_SHELBY_2 = 92;
	public const int URD_CAR_SHELBY_3 = 93;
	public const int URD_CAR_SHELBY_4 = 94;
	public const int URD_CAR_SHELBY_5 = 95;
	/// <summary>
	/// Equals 16 groups * 6, one past the highest named id 95, so a loop over id &lt; _ID_MAX
	/// visits exactly the named ids. datas holds 20 groups (ids 0 to 119), so groups 16 to 19 are
	/// reached only by raw index.
	/// </summary>
	public const int _ID_MAX = 96;

	/// <summary>
	/// The outer index is the group and the inner index is the level, and every inner array has
	/// exactly six rows. Within each group the fifth and sixth arguments never fall as the level
	/// rises. Level 0 always has 38 in both the seventh and eighth positions and 0 in the ninth.
	/// Being static readonly only stops the outer array from being replaced; its elements and inner
	/// arrays can still be reassigned by any caller.
	/// </summary>
	public static readonly UpgradeInfo[][] datas = new UpgradeInfo[][]
	{
		new UpgradeInfo[]
		{	//Camaro
			new UpgradeInfo(0	,31001 ,0	,0	,221,19,38,38,0	),
			new UpgradeInfo(1	,31002 ,0	,1	,224,20,45,45,0	),
			new UpgradeInfo(2	,31003 ,0	,2	,227,21,45,45,0	),
			new UpgradeInfo(3	,31004 ,0	,3	,230,22,45,45,0	),
			new UpgradeInfo(4	,31005 ,0	,4	,235,23,46,46,0	),
			new UpgradeInfo(5	,31006 ,0	,5	,240,24,46,46,0	),
		},
		new UpgradeInfo[]
		{	//Tesla
			new UpgradeInfo(6	,31007 ,1	,0	,244,21,38,38,0	),
			new UpgradeInfo(7	,31008 ,1	,1	,247,22,45,45,0	),
			new UpgradeInfo(8	,31009 ,1	,2	,250,23,45,45,0	),
			new UpgradeInfo(9	,31010 ,1	,3	,253,24,45,45,0	),
			new UpgradeInfo(10	,31011 ,1	,4	,258,25,46,46,0	),
			new UpgradeInfo(11	,31012 ,1	,5	,263,26,46,46,0	),
		},
		new UpgradeInfo[]
		{	//911
			new UpgradeInfo(12	,31013 ,2	,0	,268,21,38,38,0	),
			new UpgradeInfo(13	,31014 ,2	,1	,271,23,46,46,0	),
			new UpgradeInfo(14	,31015 ,2	,2	,274,25,46,46,0	),
			new UpgradeInfo(15	,31016 ,2	,3	,277,27,46,46,0	),
			new UpgradeInfo(16	,31017 ,2	,4	,282,30,44,44,0	),
			new UpgradeInfo(17	,31018 ,2	,5	,287,33,44,44,0	),
		},
		new UpgradeInfo[]
		{	//R8
			new UpgradeInfo(18,31019,3,0,281,23,38,38,0),
			new UpgradeInfo(19,31020,3,1,284,25,46,46,0),
			new UpgradeInfo(20,31021,3,2,287,27,46,46,0),
			new UpgradeInfo(21,31022,3,3,290,29,46,46,0),
			new UpgradeInfo(22,31023,3,4,295,32,44,44,0),
			new UpgradeInfo(23,31024,3,5,300,35,44,44,0),
		},
		new UpgradeInfo[]
		{	//Aston
			new UpgradeInfo(24,31031,4,0,291,25,38,38,0),
			new UpgradeInfo(25,31032,4,1,294,27,46,46,0),
			new UpgradeInfo(26,31033,4,2,297,29,46,46,0),
			new UpgradeInfo(27,31034,4,3,300,31,46,46,0),
			new UpgradeInfo(28,31035,4,4,305,34,44,44,0),
			new UpgradeInfo(29,31036,4,5,310,37,44,44,0),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(30,31025,5,0,301,27,38,38,0),
			new UpgradeInfo(31,31026,5,1,304,29,46,46,0),
			new UpgradeInfo(32,31027,5,2,307,31,46,46,0),
			new UpgradeInfo(33,31028,5,3,310,33,46,46,0),
			new UpgradeInfo(34,31029,5,4,315,36,44,44,0),
			new UpgradeInfo(35,31030,5,5,320,39,44,44,0),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(36,31043,6,0,314,29,38,38,0),
			new UpgradeInfo(37,31044,6,1,318,32,41,43,0),
			new UpgradeInfo(38,31045,6,2,322,34,41,43,0),
			new UpgradeInfo(39,31046,6,3,326,36,41,43,0),
			new UpgradeInfo(40,31047,6,4,333,39,41,41,0),
			new UpgradeInfo(41,31048,6,5,340,42,41,41,0),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(42,31061,7,0,319,31,38,38,0),
			new UpgradeInfo(43,31062,7,1,323,34,41,41,0),
			new UpgradeInfo(44,31063,7,2,327,37,41,41,0),
			new UpgradeInfo(45,31064,7,3,331,40,41,41,0),
			new UpgradeInfo(46,31065,7,4,338,45,42,42,0),
			new UpgradeInfo(47,31066,7,5,345,50,42,42,0),
		},
		new UpgradeInfo[]
		{	//Aventador
			new UpgradeInfo(48,31037,8,0,324,33,38,38,0),
			new UpgradeInfo(49,31038,8,1,328,36,41,41,2),
			new UpgradeInfo(50,31039,8,2,332,39,41,41,2),
			new UpgradeInfo(51,31040,8,3,336,42,41,41,4),
			new UpgradeInfo(52,31041,8,4,343,47,42,42,4),
			new UpgradeInfo(53,31042,8,5,350,52,42,42,4),
		},
		new UpgradeInfo[]
		{	//P1
			new UpgradeInfo(54,31049,9,0,324,35,38,38,0),
			new UpgradeInfo(55,31050,9,1,328,38,41,41,0),
			new UpgradeInfo(56,31051,9,2,332,41,41,41,0),
			new UpgradeInfo(57,31052,9,3,336,44,41,41,0),
			new UpgradeInfo(58,31053,9,4,343,49,42,42,0),
			new UpgradeInfo(59,31054,9,5,350,54,42,42,0),
		},
		new UpgradeInfo[]
		{	//Venemon
			new UpgradeInfo(60,31055,10,0,329,35,38,38,0),
			new UpgradeInfo(61,31056,10,1,333,38,41,41,0),
			new UpgradeInfo(62,31057,10,2,337,41,41,41,0),
			new UpgradeInfo(63,31058,10,3,341,44,41,41,0),
			new UpgradeInfo(64,31059,10,4,348,49,42,42,0),
			new UpgradeInfo(65,31060,10,5,355,54,42,42,0),
		},
		new UpgradeInfo[]
		{	//Zonda Huayra
			new UpgradeInfo(66,31067 ,11,0,337,35,38,38,0),
			new UpgradeInfo(67,31068 ,11,1,342,38,39,39,0),
			new UpgradeInfo(68,31069 ,11,2,347,41,39,39,0),
			new UpgradeInfo(69,31070 ,11,3,352,44,39,39,0),
			new UpgradeInfo(70,31071 ,11,4,361,49,40,40,0),
			new UpgradeInfo(71,31072 ,11,5,370,54,40,40,0),
		},
		new UpgradeInfo[]
		{	//Koenigseegg Agera RS
			new UpgradeInfo(72,31073 ,12,0,357,37,38,38,0),
			new UpgradeInfo(73,31074 ,12,1,362,40,39,39,0),
			new UpgradeInfo(74,31075 ,12,2,367,43,39,39,0),
			new UpgradeInfo(75,31076 ,12,3,372,46,39,39,0),
			new UpgradeInfo(76,31077 ,12,4,381,51,40,40,0),
			new UpgradeInfo(77,31078 ,12,5,390,56,40,40,0),
		},
		new UpgradeInfo[]
		{	//Bugatti Chiron
			new UpgradeInfo(78,31079 ,13,0,374,41,38,38,0),
			new UpgradeInfo(79,31080 ,13,1,379,44,39,39,10),
			new UpgradeInfo(80,31081 ,13,2,384,47,39,39,10),
			new UpgradeInfo(81,31082 ,13,3,389,50,39,39,20),
			new UpgradeInfo(82,31083 ,13,4,398,55,40,40,20),
			new UpgradeInfo(83,31084 ,13,5,407,60,40,40,20),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(84,31085 ,14,0,387,41,38,38,0),
			new UpgradeInfo(85,31086 ,14,1,392,44,39,39,0),
			new UpgradeInfo(86,31087 ,14,2,397,47,39,39,0),
			new UpgradeInfo(87,31088 ,14,3,402,50,39,39,0),
			new UpgradeInfo(88,31089 ,14,4,411,55,40,40,0),
			new UpgradeInfo(89,31090 ,14,5,420,60,40,40,0),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(90,31091 ,15,0,410,41,38,38,0),
			new UpgradeInfo(91,31092 ,15,1,415,44,39,39,0),
			new UpgradeInfo(92,31093 ,15,2,420,47,39,39,0),
			new UpgradeInfo(93,31094 ,15,3,425,50,39,39,0),
			new UpgradeInfo(94,31095 ,15,4,434,55,40,40,0),
			new UpgradeInfo(95,31096 ,15,5,443,60,40,40,0),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(96,31097 ,16,0,420,41,38,38,0),
			new UpgradeInfo(97,31098 ,16,1,425,44,39,39,0),
			new UpgradeInfo(98,31099 ,16,2,430,47,39,39,0),
			new UpgradeInfo(99,31100 ,16,3,435,50,39,39,0),
			new UpgradeInfo(100,31101 ,16,4,444,55,40,40,0),
			new UpgradeInfo(101,31102 ,16,5,453,60,40,40,0),
		},
		new UpgradeInfo[]
		{
			new UpgradeInfo(102,31103 ,17,0,430,41, 38, 38, 0),
			new UpgradeInfo(103,31104 ,17,1,435,44, 39, 39, 0),
			new UpgradeInfo(104,31105 ,17,2,440,47, 39, 39, 0),
			new UpgradeInfo(105,31106 ,17,3,445,50, 39, 39, 0),
			new UpgradeInfo(106,31107 ,17,4,454,55, 40, 40, 0),
			new UpgradeInfo(107,31108 ,17,5,463,60, 40, 40, 0),
		},
		new UpgradeInfo[]
		{	//Audi R8
			new UpgradeInfo(108,31109,18,0,432,50,38,38,0),
			new UpgradeInfo(109,31110,18,1,437,54,39,39,100),
			new UpgradeInfo(110,31111,18,2,442,58,39,39,100),
			new UpgradeInfo(111,31112,18,3,447,63,39,39,200),
			new UpgradeInfo(112,31113,18,4,460,66,40,40,200),
			new UpgradeInfo(113,31114,18,5,470,72,40,40,200),
		},
		new UpgradeInfo[]
		{	//Mercedes
			new UpgradeInfo(114,31115,19,0,455,50,38,38,0),
			new UpgradeInfo(115,31116,19,1,465,52,39,39,0),
			new UpgradeInfo(116,31117,19,2,465,56,39,39,0),
			new UpgradeInfo(117,31118,19,3,475,60,39,39,0),
			new UpgradeInfo(118,31119,19,4,480,66,40,40,0),
			new UpgradeInfo(119,31120,19,5,500,72,40,40,0),
		},
	};
}
