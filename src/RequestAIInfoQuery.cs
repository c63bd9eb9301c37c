/*
 * Query naming a user, match and protocol version, plus inherited paging fields.
 */
using UnityEngine;

public class RequestAIInfoQuery : RequestQueryBase
{
	public int? userId { get; set; }
	public int? matchId { get; set; }
	public int? protocolVer { get; set; }
}
