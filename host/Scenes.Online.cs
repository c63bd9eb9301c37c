using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Online: the leaderboards (ViewOnline) with their tabs, headers and table of 8 rows, and the
/// providers of the level, exam and skill tables; the opponents on an award-rank race's loading screen.
/// </summary>
public static partial class Scenes
{
    static partial void AddOnline(List<SceneRoot> common, Dictionary<string, SceneRoot[]> table)
    {
        table["Prefab/View/ViewOnline"] = new[] { new SceneRoot("ViewOnline", "Untagged", typeof(ViewOnline), typeof(RecordDataProvider), typeof(SkillDataProvider)) { Setup = OnlineBoards } };
        // The loading screen of an award-rank race lists the AI opponents.
        SceneRoot loading = System.Array.Find(table[RaceGhostManager.LOADING_SCENE], r => r.Name == "Loading");
        loading.Setup += OnlineLoadingOpponents;
    }

    /// <summary>Seven opponent items, each an avatar, then the name, rank title and car labels.</summary>
    private static void OnlineLoadingOpponents(GameObject root)
    {
        LoadingView view = root.GetComponent<LoadingView>();
        view.panelAwardItems = new GameObject[7];
        for (int i = 0; i < view.panelAwardItems.Length; i++)
        {
            GameObject item = Engine.AddChild(view.panelAward, "AwardItem" + i);
            Engine.AddChild(item, "Avatar", typeof(UISprite));
            Engine.AddChild(item, "Name", typeof(UILabel));
            Engine.AddChild(item, "Title", typeof(UILabel));
            Engine.AddChild(item, "Car", typeof(UILabel));
            view.panelAwardItems[i] = item;
        }
    }

    /// <summary>A tab button a table, a header a column, and the rows of cells, each a label with its icon.</summary>
    private static void OnlineBoards(GameObject root)
    {
        ViewOnline view = root.GetComponent<ViewOnline>();
        view.btnTabs = new LabelButtonWidget[3];
        for (int i = 0; i < view.btnTabs.Length; i++)
        {
            view.btnTabs[i] = Engine.AddChild(root, "Tab" + i, typeof(LabelButtonWidget)).GetComponent<LabelButtonWidget>();
        }
        view.labelHeaders = new UILabel[ViewOnline.COLS];
        view.rows = new GameObject[ViewOnline.ROWS];
        view.labelCells = new UILabel[ViewOnline.ROWS * ViewOnline.COLS];
        view.imgCells = new UISprite[ViewOnline.ROWS * ViewOnline.COLS];
        for (int c = 0; c < ViewOnline.COLS; c++)
        {
            view.labelHeaders[c] = Engine.AddChild(root, "Header" + c, typeof(UILabel)).GetComponent<UILabel>();
        }
        for (int r = 0; r < ViewOnline.ROWS; r++)
        {
            view.rows[r] = Engine.AddChild(root, "Row" + r);
            for (int c = 0; c < ViewOnline.COLS; c++)
            {
                GameObject cell = Engine.AddChild(view.rows[r], "Col" + c, typeof(UILabel));
                view.labelCells[r * ViewOnline.COLS + c] = cell.GetComponent<UILabel>();
                view.imgCells[r * ViewOnline.COLS + c] = Engine.AddChild(cell, "Icon", typeof(UISprite)).GetComponent<UISprite>();
            }
        }
    }
}
