/*
 * User query naming a player and a query type, plus inherited paging fields.
 */
using UnityEngine;

public class RequestUserQuery : RequestQueryBase
{
    //玩家编号
    public int? userId { get; set; }
    //查询类型
    public int? queryType { get; set; }
}
