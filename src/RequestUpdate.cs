/*
 * Update request pairing one player update with an array of game records.
 */
using UnityEngine;

public class RequestUpdate
{
    //玩家
    public RequestUserUpdate user { get; set; }
    //游戏记录
    public EntityRecord[] records { get; set; }
}
