using UnityEngine;

/// <summary>
/// Feeds an online table (ViewOnline) a page at a time from the server: a subclass says the
/// column headers, the request and how a row of the answer reads; rows are numbered from the top
/// of the whole ranking, so the page's rows run from its pageOffset.
/// </summary>
public class TableDataProvider : MonoBehaviour
{
    /// <summary>
    /// The last page the server answered, null before.
    /// </summary>
    protected ResponseQueryBase response;

    /// <summary>
    /// One cell a column, refilled for each row.
    /// </summary>
    protected CellData[] rowData;

    private Constant.VoidObjectDelegate mDelLoaded;

    /// <summary>
    /// The first row of the page shown.
    /// </summary>
    public int PageOffset
    {
        get { return response == null ? 0 : response.pageOffset.GetValueOrDefault(); }
    }

    /// <summary>
    /// The header texts, one a column.
    /// </summary>
    public string[] GetHeaders()
    {
        int[] ids = GetHeaderStrings();
        string[] headers = new string[ids.Length];
        for (int i = 0; i < ids.Length; i++)
        {
            headers[i] = i18n.GetString(ids[i]);
        }
        return headers;
    }

    /// <summary>
    /// Asks the server for the page from pageOffset (null: the page the server picks for the
    /// player); delLoaded gets the answer, or the error, on a later frame.
    /// </summary>
    public void Load(int? pageOffset, Constant.VoidObjectDelegate delLoaded)
    {
        mDelLoaded = delLoaded;
        RequestQueryBase request = GetRequest();
        request.pageOffset = pageOffset;
        CallServer(request, OnLoaded);
    }

    private void OnLoaded(object request, object answer, int error)
    {
        if (error == 0)
        {
            response = (ResponseQueryBase)answer;
        }
        mDelLoaded(request, answer, error);
    }

    protected virtual int[] GetHeaderStrings()
    {
        return new int[0];
    }

    protected virtual RequestQueryBase GetRequest()
    {
        return new RequestQueryBase();
    }

    public virtual CellData[] GetRowData(int row)
    {
        return rowData;
    }

    /// <summary>
    /// The rows of the page loaded.
    /// </summary>
    public virtual int GetRecordCount()
    {
        return 0;
    }

    protected virtual void CallServer(object request, Constant.VoidObjectDelegate callback)
    {
    }

    protected void SetColData(int col, int value)
    {
        SetColData(col, null, null, value.ToString());
    }

    protected void SetColData(int col, int? value)
    {
        SetColData(col, null, null, value);
    }

    protected void SetColData(int col, UIAtlas atlas, string sprite, int? value)
    {
        SetColData(col, atlas, sprite, value.HasValue ? value.Value.ToString() : "");
    }

    protected void SetColData(int col, UIAtlas atlas, string sprite, string text)
    {
        if (rowData == null)
        {
            rowData = new CellData[GetHeaderStrings().Length];
        }
        rowData[col] = new CellData { atlas = atlas, sprite = sprite, text = text };
    }
}
