/*
 * Pairs a user update with an award rank query in one request.
 */
using UnityEngine;

public class RequestAwardRankUpdate : RequestQueryBase
{
	public RequestUserUpdate userUpdateReq { get; set; }
    public RequestAwardRankQuery matchQueryReq { get; set; }
}
