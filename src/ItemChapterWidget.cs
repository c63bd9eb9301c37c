using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One chapter page of the level carousel: the chapter's level tiles, and over a locked chapter
/// its lock with the offer to buy it.
/// </summary>
public class ItemChapterWidget : AbstractWidget
{
    /// <summary>
    /// Pages sit this far apart in the carousel's own units (LevelView wraps them by it).
    /// </summary>
    public const int PAGE_WIDTH = 1920;

    public UILabel labelName;
    public GameObject lockObj;
    public LabelButtonWidget btnUnlock;

    private int index;
    private AbstractController controller;
    private UIEventListener.VoidDelegate delRefresh;
    private List<NewItemLevelWidget> newItemLevelList = new List<NewItemLevelWidget>();

    public List<NewItemLevelWidget> NewItemLevelList
    {
        get { return newItemLevelList; }
    }

    /// <summary>
    /// delShowStore opens the store when the chapter can't be paid for; delRefresh refreshes the
    /// title bar after a purchase; delUnlockAll and delRefreshAll are the carousel's.
    /// </summary>
    public static ItemChapterWidget Create(LevelView levelView, GameObject parent, int index, LevelController controller, CommonController commonController,
        UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delShowStore, UIEventListener.VoidDelegate delRefresh,
        UIEventListener.VoidDelegate delUnlockAll, UIEventListener.VoidDelegate delRefreshAll)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Chapter/ItemChapter"));
        go.name = "Chapter" + index;
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(PAGE_WIDTH * index, 0, 0);
        go.transform.localScale = Vector3.one;
        ItemChapterWidget item = go.GetComponent<ItemChapterWidget>();
        // The carousel places and wraps its pages in its own units.
        item.needAdapt = false;
        item.index = index;
        item.controller = controller;
        item.delRefresh = delRefresh;
        ChapterInfo chapter = LevelInfoManager.GetChapterInfoById(index);
        item.labelName.text = chapter.NameString;
        for (int i = 0; i < chapter.LevelInfos.Length; i++)
        {
            item.newItemLevelList.Add(NewItemLevelWidget.Create(go, i, controller, commonController, chapter.LevelInfos[i], delShowCarSelect));
        }
        item.btnUnlock.SetDelegate(item.BuyChapter);
        item.lockObj.SetActive(chapter.IsLocked());
        return item;
    }

    /// <summary>
    /// Buys the chapter at the price of its SHOP_CPT row.
    /// </summary>
    private void BuyChapter(GameObject button)
    {
        BuyInfoModel.Buy(ShopInfoData.datas[ShopInfoData.GOOD_CPT_1 + index].BuyInfo, 4, 9999, controller, BuySuccess);
    }

    private void BuySuccess(string msg)
    {
        Unlock();
        if (delRefresh != null)
        {
            delRefresh(null);
        }
    }

    /// <summary>
    /// Shows the chapter as its lock state now is, and its tiles anew.
    /// </summary>
    public void Unlock()
    {
        lockObj.SetActive(LevelInfoManager.GetChapterInfoById(index).IsLocked());
        foreach (NewItemLevelWidget item in newItemLevelList)
        {
            item.UpdateInfo();
        }
    }
}
