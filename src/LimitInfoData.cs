/*
 * Fixed table of restriction kinds. Each LimitInfo holds an id, a GID and a string id, and Hint
 * looks up the localized text on every read.
 */
using UnityEngine;

public class LimitInfo {
	private int mId;
	public int Id {get {return mId; } }
	private int mGID;
	public int GID {get {return mGID; } }
	private int mStringId;
	public string Hint { get { return i18n.GetString(mStringId); } }
	public  LimitInfo(int id, int gid, int stringId) {
		mId = id;
		mGID = gid;
		mStringId = stringId;
	}
}

/// <summary>
/// 限制类型信息表
/// </summary>
public class LimitInfoData {

	public const int LMT_FREE = 0; //已解锁
	public const int LMT_RMD_CAR = 1;//当前选择的车没有被解锁
	public const int LMT_RMD_LVL = 2;//当前选择的关卡战绩不足	
	public const int LMT_CAR = 3;//所有车都没有被解锁
	public const int LMT_LVL = 4; //所有关卡战绩都不足
	public const int LMT_CAR_ONLY = 5; //车的数目只要求1台
    public const int LMT_LVL_ONLY = 6; //关卡只要求战绩达到1星即可
	public const int _ID_MAX = 7;


	/// <summary>
	/// Entries are listed in id order, so datas[LMT_x] is the entry for LMT_x and _ID_MAX equals
	/// the count of seven. Several kinds share a hint string.
	/// </summary>
	public static readonly LimitInfo[] datas = new LimitInfo [] {
        new LimitInfo(LMT_FREE,			32001, 380),    //已解锁
        new LimitInfo(LMT_RMD_CAR,		32002, 381),   //当前选择的车没有被解锁
        new LimitInfo(LMT_RMD_LVL,		32003, 381),   //当前选择的关卡战绩不足	
        new LimitInfo(LMT_CAR,			32004, 382),   //所有车都没有被解锁
        new LimitInfo(LMT_LVL,			32005, 382),   //所有关卡战绩都不足
        new LimitInfo(LMT_CAR_ONLY,		32006, 382),   //只要求1台车（赛车手挑战）
        new LimitInfo(LMT_LVL_ONLY,		32007, 382),   //只要求关卡战绩达到1星（赛车手挑战）
	};


}
