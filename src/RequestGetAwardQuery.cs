/*
 * Award query carrying user and match ids, names, phone number and protocol version.
 */
using UnityEngine;

public class RequestGetAwardQuery : RequestQueryBase
{
    public int? userId { get; set; }
    public int? matchId { get; set; }
    public string userName { get; set; }
    public string realName { get; set; }
    public string phoneNum { get; set; }
    public int? protocolVer { get; set; }
}
