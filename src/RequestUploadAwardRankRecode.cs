/*
 * Award-rank upload holding user and match ids, match time, car id, level and paint, N2O and crash
 * counts, contact details and protocol version.
 */
using UnityEngine;

public class RequestUploadAwardRankRecode : RequestQueryBase
{
	public int? userId { get; set; }
	public int? matchId { get; set; }
	public int? matchTime{ get; set; }
	public int? carId{ get; set; }
	public int? carLevel{ get; set; }
	public int? carPaint{ get; set; }
	public int? n2oCount{ get; set; }
	public int? crashCount{ get; set; }
	public string userName { get; set; }
    public string realName { get; set; }
    public string phoneNum { get; set; }
    public int? protocolVer { get; set; }
}
