/*
 * Declares a fixed table of roles, each built from an index, a GID, a name string-table ID and a
 * rank ID, with constants naming each index.
 */
using UnityEngine;


/// <summary>  
/// 角色列表  
/// </summary>  
public class RoleInfoData
{
    /// <summary>
    /// Each ROLE_ constant equals its entry's position in datas and its first constructor argument,
    /// so datas[ROLE_04] is the entry with ID 3.
    /// </summary>
    public const int ROLE_01 = 0;
    public const int ROLE_02 = 1;
    public const int ROLE_03 = 2;
    public const int ROLE_04 = 3;
    public const int ROLE_05 = 4;
    public const int ROLE_06 = 5;
    public const int ROLE_07 = 6;
    public const int ROLE_08 = 7;
    public const int ROLE_09 = 8;
    public const int ROLE_10 = 9;
    public const int ROLE_11 = 10;
    public const int ROLE_12 = 11;
    public const int ROLE_13 = 12;
    public const int ROLE_14 = 13;
    public const int ROLE_15 = 14;
    public const int ROLE_16 = 15;
	/// <summary>
	/// Entry count and one past the last valid index; the table below has 16 entries, GIDs from
	/// 24001 and name IDs from 424 each rising by one with the ID, and rank IDs falling in groups
	/// from 9 to 2.
	/// </summary>
	public const int _ID_MAX = 16;
	
    /// <summary>  
    /// 字段定义 （编号，GID，名字，军衔（见屏蔽字的军衔列表））  
    /// </summary>  
    public readonly static RoleInfo[] datas = new RoleInfo[] {
        new RoleInfo(0,		24001	    ,424	,9 ), // 黑羽鬼影
        new RoleInfo(1,		24002	    ,425	,9 ), // 破碎飞行员
        new RoleInfo(2,		24003	    ,426	,9 ), // 粉碎混凝土
        new RoleInfo(3,		24004	    ,427	,7 ), // 地狱
        new RoleInfo(4,		24005	    ,428	,7 ), // 骷髅兵
        new RoleInfo(5,		24006	    ,429	,7 ), // 金属弹片
        new RoleInfo(6,		24007	    ,430	,7 ), // 地堡汽车
        new RoleInfo(7,		24008	    ,431	,6 ), // 沉默的杀手
        new RoleInfo(8,		24009	    ,432	,6 ), // 致命
        new RoleInfo(9,		24010	    ,433	,6 ), // 惩戒者
        new RoleInfo(10,		24011	    ,434	,4 ), // 昏暗
        new RoleInfo(11,		24012	    ,435	,4 ), // 死亡阴影
        new RoleInfo(12,		24013	    ,436	,4 ), // 撕裂之拳
        new RoleInfo(13,		24014	    ,437	,2 ), // 地狱假面
        new RoleInfo(14,		24015	    ,438	,2 ), // 邪恶重力
        new RoleInfo(15,		24016	    ,439	,2 ), // 破坏者
    };

}
