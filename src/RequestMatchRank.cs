/*
 * Match rank query by user, match and protocol version, with inherited paging fields.
 */
using UnityEngine;

public class RequestMatchRank : RequestQueryBase
{
    public int? userId { get; set; }
    public int? matchId { get; set; }
    public int? protocolVer { get; set; }
}
