using UnityEngine;

/// <summary>
/// The online leaderboards, opened from the result screen: a tab a table (a level's records, an
/// exam's records, the players' skill ranking), 8 rows a page from the server, with the previous
/// and next page buttons. The table's cells are ROWS rows of COLS cells, each a label with an
/// icon sprite.
/// </summary>
public class ViewOnline : AbstractView
{
    public enum TabEnum
    {
        Level,
        Exam,
        Skill,
    }

    public const int ROWS = 8;
    public const int COLS = 6;

    /// <summary>
    /// The last level and exam passed, whose records the tabs show.
    /// </summary>
    public static int CurrentLevel;
    public static int CurrentExam;

    private const string PREFAB = "Prefab/View/ViewOnline";

    /// <summary>
    /// One a tab, in TabEnum's order.
    /// </summary>
    public LabelButtonWidget[] btnTabs;
    public UILabel[] labelHeaders;
    public GameObject[] rows;
    /// <summary>
    /// Row r's cell c is at r * COLS + c.
    /// </summary>
    public UILabel[] labelCells;
    public UISprite[] imgCells;
    public LabelButtonWidget btnPrev;
    public LabelButtonWidget btnNext;
    public LabelButtonWidget btnClose;
    public GameObject panWaiting;

    private TabEnum mTab;
    private int mLevelId;
    private int mExamId;
    private TableDataProvider mProvider;

    /// <summary>
    /// Opens the leaderboards under parent (or under the controller's screen) at tab.
    /// </summary>
    public static ViewOnline Show(AbstractController controller, GameObject parent, TabEnum tab, int levelId, int examId)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load(PREFAB));
        go.transform.parent = (null == parent ? controller.gameObject : parent).transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        ViewOnline view = go.GetComponent<ViewOnline>();
        view.mLevelId = levelId;
        view.mExamId = examId;
        view.ShowTab(tab);
        return view;
    }

    private void Start()
    {
        for (int i = 0; i < btnTabs.Length; i++)
        {
            TabEnum tab = (TabEnum)i;
            btnTabs[i].SetLabel(304 + i);
            btnTabs[i].SetDelegate(delegate(GameObject go) { ShowTab(tab); });
        }
        btnPrev.SetDelegate(delegate(GameObject go) { Load(mProvider.PageOffset - ROWS); });
        btnNext.SetDelegate(delegate(GameObject go) { Load(mProvider.PageOffset + ROWS); });
        btnClose.SetDelegate(Close);
    }

    /// <summary>
    /// Shows the tab's headers and asks for its first page: the page holding the player.
    /// </summary>
    public void ShowTab(TabEnum tab)
    {
        mTab = tab;
        if (tab == TabEnum.Skill)
        {
            mProvider = GetComponent<SkillDataProvider>();
        }
        else
        {
            RecordDataProvider records = GetComponent<RecordDataProvider>();
            records.levelId = tab == TabEnum.Level ? mLevelId : mExamId;
            mProvider = records;
        }
        string[] headers = mProvider.GetHeaders();
        for (int i = 0; i < labelHeaders.Length; i++)
        {
            labelHeaders[i].gameObject.SetActive(i < headers.Length);
            labelHeaders[i].text = i < headers.Length ? headers[i] : "";
        }
        Load(null);
    }

    private void Load(int? pageOffset)
    {
        panWaiting.SetActive(true);
        mProvider.Load(pageOffset, OnLoaded);
    }

    private void OnLoaded(object request, object response, int error)
    {
        panWaiting.SetActive(false);
        ResponseQueryBase answer = response as ResponseQueryBase;
        if (error != 0 || answer.status != 0)
        {
            OnlineController.Instance.ShowErrorMessage(error != 0 ? error : answer.status.Value, gameObject, delegate(GameObject go) { ShowTab(mTab); }, Close);
            return;
        }
        int count = mProvider.GetRecordCount();
        for (int r = 0; r < ROWS; r++)
        {
            rows[r].SetActive(r < count);
            if (r >= count)
            {
                continue;
            }
            CellData[] cells = mProvider.GetRowData(mProvider.PageOffset + r);
            for (int c = 0; c < COLS; c++)
            {
                CellData cell = c < cells.Length ? cells[c] : null;
                labelCells[r * COLS + c].text = cell == null ? "" : cell.text;
                UISprite icon = imgCells[r * COLS + c];
                icon.gameObject.SetActive(cell != null && cell.sprite != null);
                if (icon.gameObject.activeSelf)
                {
                    icon.atlas = cell.atlas;
                    icon.spriteName = cell.sprite;
                }
            }
        }
        btnPrev.gameObject.SetActive(mProvider.PageOffset > 0);
        btnNext.gameObject.SetActive(count == ROWS);
    }

    private void Close(GameObject go)
    {
        Destroy(gameObject);
    }
}
