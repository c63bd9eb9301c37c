/*
 * Supplies a paged user ranking to the shared table code. GetRequest builds the query and
 * CallServer sends it to OnlineController. Once the base class holds the response, GetRecordCount
 * and GetRowData read its user list to fill six columns per row.
 */
using UnityEngine;


public class SkillDataProvider : TableDataProvider 
{
	public UIAtlas atlasAvatar;
	public UIAtlas atlasBarge;	
	public UIAtlas atlasIcons;

	protected override int[] GetHeaderStrings() 
	{
		// String ids for the six column headers, in column order.
		return new int[] { 295, 296, 297, 298, 299, 300 };
	}

	private RequestUserQuery request = new RequestUserQuery();
	
	/// <summary>
	/// Reuses one request object; each call resets page size 8, query type 1 and the stored user
	/// id.
	/// </summary>
	protected override RequestQueryBase GetRequest() 
	{
		if (request == null)
		{
			request = new RequestUserQuery();
		}
		
		request.pageSize = 8;
		request.queryType = 1;
		request.userId = OnlineSettings.GetIntProperty("OL_USERID");
		
		return request;
	}

	public override CellData[] GetRowData(int row)
	{
		// row is absolute, so the page offset is subtracted; row 10 with offset 8 reads the third
		// entry of the page.
		var userInfo = ((ResponseUserQuery) response).userList[row - (int) response.pageOffset];
		return SetRowData(row, userInfo);
	}	
	
	public override int GetRecordCount() 
	{
		var r = ((ResponseUserQuery) response);
		// Counts only the users in the page held now, and 0 before any response arrives.
		return ((r != null && r.userList != null) ? r.userList.Count : 0);		
	}
	
	public CellData[] SetRowData(int row, EntityUserInfo userInfo) 
	{		
		// Column 0 is the one-based rank; column 2 is a badge looked up from the skill points.
		SetColData(0, row + 1);
		SetColData(1, atlasAvatar, "Avatar_" + userInfo.icon, userInfo.name);

		ArchiveInfo archiveInfo = ArchiveInfoManager.GetArchivementBySkillPoint((int) userInfo.skill);		
		SetColData(2, atlasBarge, archiveInfo.Icon, archiveInfo.ArchiveName);
					
		SetColData(3, userInfo.skill);		
		SetColData(4, atlasIcons, "IconStarSelected", userInfo.star);				
		SetColData(5, userInfo.exam);
		return rowData;
	}
	
	protected override void CallServer(object request, Constant.VoidObjectDelegate callback)
	{
		OnlineController.Instance.ListUsers(request, callback);
	}
}
