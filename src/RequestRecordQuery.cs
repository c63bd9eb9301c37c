/*
 * Record query naming player, level and car ids, plus inherited paging fields.
 */
using UnityEngine;

public class RequestRecordQuery : RequestQueryBase
{
    //玩家编号
    public int? userId { get; set; }
    public int? levelId { get; set; }
    public int? carId { get; set; }
}
