using UnityEngine;

/// <summary>
/// Feeds the online table of a level's records (the level and exam tabs of ViewOnline), fastest
/// first, 8 rows a page: rank, the player's avatar and name, the car and the time.
/// </summary>
public class RecordDataProvider : TableDataProvider
{
    public UIAtlas atlasAvatar;

    /// <summary>
    /// The level whose records are shown.
    /// </summary>
    [HideInInspector]
    public int levelId;

    protected override int[] GetHeaderStrings()
    {
        return new int[] { 295, 296, 303, 301 };
    }

    protected override RequestQueryBase GetRequest()
    {
        RequestRecordQuery request = new RequestRecordQuery();
        request.pageSize = 8;
        request.userId = OnlineSettings.GetIntProperty("OL_USERID");
        request.levelId = levelId;
        return request;
    }

    public override CellData[] GetRowData(int row)
    {
        EntityRecord record = ((ResponseRecordQuery)response).recordList[row - (int)response.pageOffset];
        SetColData(0, row + 1);
        SetColData(1, atlasAvatar, "Avatar_" + record.icon, record.name);
        SetColData(2, null, null, CarInfoManager.GetCarInfoByGID(record.cid.Value).CarName);
        SetColData(3, null, null, Utils.ConvertTime2String(record.t.Value / 1000f));
        return rowData;
    }

    public override int GetRecordCount()
    {
        ResponseRecordQuery r = (ResponseRecordQuery)response;
        return (r != null && r.recordList != null) ? r.recordList.Count : 0;
    }

    protected override void CallServer(object request, Constant.VoidObjectDelegate callback)
    {
        OnlineController.Instance.ListRecords(request, callback);
    }
}
