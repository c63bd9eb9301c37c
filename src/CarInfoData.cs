
/// <summary>
/// Holds a static table of twenty CarInfo rows, built once when the class is first used, plus named
/// integer ids for them. Each row's first argument equals its position in datas, so an id can index
/// the array directly.
/// </summary>
public class CarInfoData  {
	/// <summary>
	/// Named ids run 0 to 15 in the same order as the first sixteen rows; rows 16 to 19 pass bare
	/// literals and have no constant.
	/// </summary>
	public const int CAR_CAMARO=0;
	public const int CAR_TESLA=1;
	public const int CAR_PSCH911=2;
	public const int CAR_AUDIR8=3;
	public const int CAR_ASTNV8=4;
	public const int CAR_MSRT=5;
	public const int CAR_BENZSLS=6;
	public const int CAR_FERRARILA=7;
	public const int CAR_LAMBO750=8;
	public const int CAR_MCLARENP1=9;
	public const int CAR_LAMBOVEN=10;
	public const int CAR_PAGANI=11;
	public const int CAR_KONEI=12;
	public const int CAR_BUGATTI=13;
	public const int CAR_LYKAN=14;
	public const int CAR_SHELBY=15;

	/// <summary>
	/// Equals the count of named ids, one past CAR_SHELBY; datas holds 20 rows, so a loop bounded
	/// by this value visits only the sixteen named ones.
	/// </summary>
	public const int _ID_MAX=16;

	// 注意游戏内的排序
	public static readonly CarInfo[] datas = new CarInfo[]{
		new CarInfo(CAR_CAMARO,30001,393,5,"V02",6,22,0,0,-1,"car1", 200),
	       	new CarInfo(CAR_TESLA,30002,394,5,"V01",7,23,0,0,-1,"car2",200),
		new CarInfo(CAR_PSCH911,30003,395,5,"V03",8,24,0,0,-1,"car3",200),
		new CarInfo(CAR_AUDIR8,30004,396,4,"V06",9,25,1,5,5,"car4",500),
		new CarInfo(CAR_ASTNV8,30006,397,4,"V07",10,26,0,0,-1,"car5",500),
		new CarInfo(CAR_MSRT,30005,398,4,"V05",11,27,0,0,-1,"car6",500),
		new CarInfo(CAR_BENZSLS,30007,399,3,"V04",12,28,1,5,11,"car7",1000),
		new CarInfo(CAR_FERRARILA,30011,400,3,"V08",13,29,0,0,-1,"car8",1000),
		new CarInfo(CAR_LAMBO750,30008,401,3,"V10",14,30,2,50,-1,"car9",5),
		new CarInfo(CAR_MCLARENP1,30009,402,3,"V11",15,31,1,5,17,"car10",1000),
		new CarInfo(CAR_LAMBOVEN,30010,403,3,"V12",16,32,0,0,-1,"car11",1000),
		new CarInfo(CAR_PAGANI,30012,404,2,"V09",17,33,0,0,-1,"car12",2000),
		new CarInfo(CAR_KONEI,30013,405,2,"V13",18,34,0,0,-1,"car13",2000),
		new CarInfo(CAR_BUGATTI,30014,406,2,"V15",19,35,2,100,-1,"car14",10),
		new CarInfo(CAR_LYKAN,30015,407,2,"V16",20,36,1,5,29,"car15",2000),
		new CarInfo(CAR_SHELBY,30016,408,2,"V14",21,37,0,0,-1,"car16",2000),
		new CarInfo(16,30017,409,1,"V17",77,23,1,5,35,"car17",3000),
		new CarInfo(17,30018,410,1,"V18",78,23,0,0,-1,"car18",3000),
		new CarInfo(18,30019,411,0,"V19",79,23,2,1000,-1,"car19",30),
		new CarInfo(19,30020,412,0,"V20",80,23,0,0,-1,"car20",5000)
	};
}
