/*
 * Query naming a user, channel and protocol version, plus inherited paging fields.
 */
using UnityEngine;

public class RequestAwardRankQuery : RequestQueryBase
{
	public int? userId { get; set; }
	public int? wmChannel { get; set; }
	public int? protocolVer { get; set; }
}
