/*
 * Paging fields shared by the query classes, nullable so each can be left unset.
 */
using UnityEngine;

public class RequestQueryBase
{
	 //分页起始行
    public int? pageOffset { get; set; }
    
    //分页size
    public int? pageSize { get; set; }
}
