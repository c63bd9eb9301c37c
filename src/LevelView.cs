/*
 * Drives the level-selection screen. A function panel leads either to a practice panel or to a
 * story panel, whose nine chapter pages scroll sideways as a looping carousel. Start hands the
 * controller-supplied delegates to the buttons, and SwitchPanel shows one panel at a time; the
 * Story case runs Init, which builds the pages over several frames. GameSettings.IndexLevelPage is
 * the shared current page: RestoreLevelPageIndex sets it and places the scroll view,
 * UpdateIndexTip shows that page and its neighbours, and UpdateTransform moves far pages by a full
 * loop so the carousel wraps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelView : AbstractView 
{
    public enum EntryEnum
    {
        unknow,
        normal,
        result
    }

    /// <summary>
    /// Base depth of the scroll panel. HidePanMain drops the depth two below this and ShowPanMain
    /// restores it.
    /// </summary>
    private const int DEPTH_VIEW_SCROLL = 0;

    private bool isChapterNewShow = false;

    /// <summary>
    /// Entry mode copied from the static entry in Awake. Awake then resets the static to unknow, so
    /// a value set for one opening is not seen by the next.
    /// </summary>
    int entryCurrent;

    public static int entry;

    public levelType type;

    public GameObject panelRoot;

    public NewTitleBarInfoWidget titleBar;

    public GameObject panMain;

    public GameObject[] imgLoadingArray;

    public GameObject viewScroll;

    public GameObject itemGrid;

    public ImageButtonWidget imgPrev;

    public ImageButtonWidget imgNext;

    public ItemIndexWidget itemIndex;

    public AudioClip soundContinue;

    private bool isMoveable = true;

    private List<ItemChapterWidget> itemChapterList = new List<ItemChapterWidget>();

    /// <summary>
    /// Chapter page width scaled to the screen. RestoreLevelPageIndex offsets the scroll view by
    /// this much per page.
    /// </summary>
    private int itemWidth = (int)(ItemChapterWidget.PAGE_WIDTH * Constant.ratioWidth);


    /// <summary>
    /// Start hands delSelectPrev, delSelectNext and delBack to their buttons, and Init hands
    /// delShowCarSelect to each chapter page. A value assigned after those calls does not reach
    /// widgets that already hold the old one.
    /// </summary>
    public UIEventListener.VoidDelegate delSelectPrev = null;

    public UIEventListener.VoidDelegate delSelectNext = null;

    public UIEventListener.VoidDelegate delShowCarSelect = null;

    public UIEventListener.VoidDelegate delShowStore = null;

    public UIEventListener.VoidDelegate delRefresh = null;

    public UIEventListener.VoidDelegate delBack = null;

    Vector3 sourceViewScrollPos;

    Vector4 sourceViewScrollClipRange;

    Vector3 deltaViewScrollPos;

    Vector4 deltaViewScrollClipRange;

    float duration2ViewScroll;

    float elapsed2ViewScroll;

    public UITexture imgBackground;

    public CommonController commonController;

    public LevelController levelController;

    /// <summary>
    /// Tutorial step objects, indexed in ShowNextTutorial by GameSettings.TutorialGetCarId and
    /// TutorialUpgradeCarId. Null slots are skipped.
    /// </summary>
    public GameObject[] tutorialGetCar = new GameObject[5];

    public GameObject[] tutorialUpgradeCar = new GameObject[11];


    public GameObject mask;

    public DrawerAnimationWidget[] animationWidget;

    public GameObject functionPanel;

    public GameObject storyPanel;

    public GameObject practicePanel;

    public LabelButtonWidget btnParctice;

    public LabelButtonWidget btnStory;

    public GameObject storyLock;

    public PracticeMode[] btnPracticeMode;

    public List<ItemChapterWidget> ItemChapterList
    {
        get
        {
            return itemChapterList;
        }
    }

    /// <summary>
    /// The setter also calls levelController.ResetMoveable. ShowPanMain and HidePanMain write the
    /// field directly, so they skip that call.
    /// </summary>
    public bool IsMoveable
    {
        get
        {
            return isMoveable;
        }
        set
        {
            isMoveable = value;
            levelController.ResetMoveable();
        }
    }

    public bool IsChapterNewShow {
        get
        {
            return isChapterNewShow;
        }
        set
        {
            isChapterNewShow = value;
        }
    }

    public int ItemWidth
    {
        get
        {
            return itemWidth;
        }
    }

    public static LevelView instance;


    void Awake()
    {
        instance = this;

        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        // Gives the title bar its own NGUI panel, so it is drawn apart from the scroll panel whose
        // depth is set just above.
        titleBar.gameObject.AddComponent<UIPanel>();

        entryCurrent = LevelView.entry;
        LevelView.entry = (int)EntryEnum.unknow;
    }
	/// <summary>
	/// Refreshes the title bar data and re-enables dragging of the chapter pages.
	/// </summary>
	public void Resume()
	{
		titleBar.UpdateData(null);
		IsMoveable = true;
		viewScroll.GetComponent<UIDraggablePanel>().enabled = true;
	}

    void Start()
    {
        imgPrev.SetDelegate(delSelectPrev);
        imgNext.SetDelegate(delSelectNext);
        titleBar.btnBack.SetDelegate(delBack);

        titleBar.SetNeededController(GetComponent<LevelController>(), this.commonController);
        titleBar.SetStateSingleLine(i18n.GetString(82), null);

        // A finished drag and a finished snap-to-centre both end in DragFinish, so the indicator
        // and the wrap-around update however the scroll stops.
        viewScroll.GetComponent<UIDraggablePanel>().onDragFinished = DragFinish;
        itemGrid.GetComponent<UICenterOnChild>().onFinished = DragFinish;

        if (AdController.instance.tutorialMode == TutorialMode.modeGetCar || AdController.instance.tutorialMode == TutorialMode.modeUpgradeCar)
        {
            ShowNextTutorial();
        }
        SwitchPanel(type);
        btnParctice.SetDelegate(Btn_Practice);
        btnStory.SetDelegate(Btn_Story);
    }

    public void Btn_Practice(GameObject go)
    {

        if (AdController.instance.tutorialMode == TutorialMode.modeGetCar || AdController.instance.tutorialMode == TutorialMode.modeUpgradeCar)
        {
            ShowNextTutorial();
        }
        SwitchPanel(levelType.Practice);
    }

    /// <summary>
    /// A practice-lock result of -1 opens the story panel. Any other value keeps the current panel
    /// and shows a toast. SwitchPanel's None case sets storyLock from the same check.
    /// </summary>
    public void Btn_Story(GameObject go)
    {
        if (LevelInfoManager.GetPracticeLock(68) == -1)
        {
            SwitchPanel(levelType.Story);
        }
        else
        {
            ToastWidget.Toast("please unlock Practice level");
        }
    }

    /// <summary>
    /// Shows exactly one of the three panels. The None case also destroys every chapter page, last
    /// first, and clears the list, so the next switch to Story rebuilds them. The Story case shows
    /// the first loading image until Init hides it.
    /// </summary>
    public void SwitchPanel(levelType _type)
    {
        type = _type;
        switch (type)
        {
            case levelType.None:
                practicePanel.SetActive(false);
                if (itemChapterList.Count > 0)
                {
                    for (int i = itemChapterList.Count - 1; i >= 0; i--)
                    {
                        Destroy(itemChapterList[i].gameObject);
                    }
                }
                itemChapterList.Clear();
                storyPanel.SetActive(false);
                functionPanel.SetActive(true);
                if (LevelInfoManager.GetPracticeLock(68) == -1)
                {
                    storyLock.SetActive(false);
                }
                else
                {
                    storyLock.SetActive(true);
                }
                break;
            case levelType.Practice:
                practicePanel.SetActive(true);
                storyPanel.SetActive(false);
                functionPanel.SetActive(false);
                break;
            case levelType.Story:
                imgLoadingArray[0].SetActive(true);
                practicePanel.SetActive(false);
                storyPanel.SetActive(true);
                functionPanel.SetActive(false);
                StartCoroutine(Init());
                break;
        }
    }

    public void UpdatePanel(levelType _type)
    {
    }

    /// <summary>
    /// Shows the tutorial step whose index equals the mode's GameSettings counter, hides every
    /// other step, then advances the counter. Example: with TutorialGetCarId at 2, element 2 is
    /// shown, elements 0, 1, 3 and 4 are hidden, and the counter becomes 3. Once the counter passes
    /// the array length, every step stays hidden. The mask turns off after tutorialButtonCoolTime
    /// seconds through HideMask, which is invoked by name.
    /// </summary>
    public void ShowNextTutorial()
    {
        if (AdController.instance.tutorialMode == TutorialMode.modeGetCar)
        {
            for (int i = 0; i < tutorialGetCar.Length; i++)
            {
                if (i == GameSettings.TutorialGetCarId)
                {
                    if (tutorialGetCar[i] != null)
                    {
                        tutorialGetCar[i].SetActive(true);
                        AudioManager.instance.PlayShowTutorial();

                        if (mask != null)
                        {
                            mask.SetActive(true);
                            Invoke("HideMask", AdController.instance.tutorialButtonCoolTime);
                        }

                    }
                }
                else
                {
                    if (tutorialGetCar[i] != null)
                        tutorialGetCar[i].SetActive(false);
                }

            }
            GameSettings.TutorialGetCarId++;
            return;
        }
        if (AdController.instance.tutorialMode == TutorialMode.modeUpgradeCar)
        {

            for (int i = 0; i < tutorialUpgradeCar.Length; i++)
            {
                if (i == GameSettings.TutorialUpgradeCarId)
                {
                    if (tutorialUpgradeCar[i] != null)
                    {
                        tutorialUpgradeCar[i].SetActive(true);

                        if (mask != null)
                        {
                            mask.SetActive(true);
                            Invoke("HideMask", AdController.instance.tutorialButtonCoolTime);
                        }

                    }
                }
                else
                {
                    if (tutorialUpgradeCar[i] != null)
                        tutorialUpgradeCar[i].SetActive(false);
                }

            }
            GameSettings.TutorialUpgradeCarId++;
            return;
        }

    }

    public void PlayHideAudio()
    {
        AudioManager.instance.PlayHideTutorial();
    }

    public void HideMask()
    {
        if (mask != null)
        {
            mask.SetActive(false);
        }
    }

    /// <summary>
    /// Builds the story carousel across frames; each yield return 0 waits one frame. The nine pages
    /// are created hidden and then all shown, after which RestoreLevelPageIndex narrows visibility
    /// to the current page and its neighbours.
    /// </summary>
    public IEnumerator Init()
    {
        IsMoveable = true;
        viewScroll.GetComponent<UIDraggablePanel>().enabled = true;
        itemIndex.Init(9, 40, 90);
        yield return 0;

        for (int i = 0; i < 9; i++)
        {
            // Each page gets Refresh, UnlockAllChapter and RefreshAllItem as callbacks. These let
            // a page update the title bar, unlock every page, or re-centre the carousel.
            ItemChapterWidget item = ItemChapterWidget.Create(this, itemGrid, i, GetComponent<LevelController>(), commonController, delShowCarSelect, null, Refresh, UnlockAllChapter, RefreshAllItem);
            itemChapterList.Add(item);
            item.Hide();
        }
        yield return 0;

        foreach (GameObject imgLoading in imgLoadingArray)
        {
            imgLoading.SetActive(false);
        }
        foreach (ItemChapterWidget item in itemChapterList)
        {
            item.Show();
        }
        RestoreLevelPageIndex();
        yield return 0;
    }

    void RefreshAllItem(GameObject obj)
    {
        StartUpdateLevelPageIndex(0, 0);
    }

    void Refresh(GameObject obj)
    {
        titleBar.UpdateData(null);
    }

    /// <summary>
    /// Clamps the stored page to the range 0 to 8, then may advance it to the chapter of the next
    /// playable level.
    /// </summary>
    void RestoreLevelPageIndex()
    {
        if (GameSettings.IndexLevelPage < 0)
            GameSettings.IndexLevelPage = 0;
        if (GameSettings.IndexLevelPage > 8)
            GameSettings.IndexLevelPage = 8;

        // index is the datas position just after the highest passed level. Example: if
        // datas[0].GID were 100 and MaxRaceLevelPassed were 111, index is 12. The page then moves
        // to datas[12].ChapterId when datas[11] has nonzero UnlockStars, lies on the current page,
        // and IsLevelLocked reports level 12 open.
        int index = GameSettings.MaxRaceLevelPassed - LevelInfoData.datas[0].GID + 1;
        if (index > 0 && index < 54)
        {
            if ((LevelInfoData.datas[index - 1].UnlockStars != 0)
                && (LevelInfoData.datas[index - 1].ChapterId == GameSettings.IndexLevelPage)
                && !LevelInfoManager.IsLevelLocked(LevelInfoData.datas[index].ChapterId, index))
            {
                GameSettings.IndexLevelPage = LevelInfoData.datas[index].ChapterId;
            }
        }

        // The clip width comes from the current page's level buttons: the spacing from button 0 to
        // button 2, plus one collider width. So that page needs at least three NewItemLevelWidget
        // children.
        NewItemLevelWidget[] itemArray = itemChapterList[GameSettings.IndexLevelPage].gameObject.GetComponentsInChildren<NewItemLevelWidget>();
        float indexWidth = itemArray[0].gameObject.GetComponent<BoxCollider>().size.x;
        Vector3 delta2 = itemArray[2].transform.localPosition - itemArray[0].transform.localPosition;

		// The scroll view moves left by itemWidth per page and the clip centre moves right by the
		// same amount. This keeps the clip window fixed on screen while it shows the chosen page.
		viewScroll.transform.localPosition = new Vector3(-itemWidth * GameSettings.IndexLevelPage, -50 * Constant.ratioChanged, 0);
        viewScroll.GetComponent<UIPanel>().clipRange = new Vector4(itemWidth * GameSettings.IndexLevelPage, 0, (delta2.x + indexWidth) * Constant.ratioWidth, 360 * Constant.ratioChanged);

        StartUpdateLevelPageIndex(0, 0);
    }

    /// <summary>
    /// Keeps the carousel looping: a page at least half the chapter count away (integer division)
    /// jumps a full loop to the other side. Example with 9 chapters and page 0 current: page 8
    /// gives delta -8, which is at most -4, so it moves back 9 widths to sit one width left of page
    /// 0.
    /// </summary>
    void UpdateTransform()
    {
        float indexPanelX = itemChapterList[GameSettings.IndexLevelPage].transform.localPosition.x;

        for (int i = 0; i < itemChapterList.Count; i++)
        {
            float itemPanelX = itemChapterList[i].transform.localPosition.x;
            int delta = (int)((indexPanelX - itemPanelX) / ItemChapterWidget.PAGE_WIDTH);

            if (delta >= LevelInfoManager.GetGameChapters().Count / 2)
            {
                itemChapterList[i].transform.localPosition += new Vector3(ItemChapterWidget.PAGE_WIDTH * LevelInfoManager.GetGameChapters().Count, 0, 0);
            }
            else if (delta <= -LevelInfoManager.GetGameChapters().Count / 2)
            {
                itemChapterList[i].transform.localPosition -= new Vector3(ItemChapterWidget.PAGE_WIDTH * LevelInfoManager.GetGameChapters().Count, 0, 0);
            }
        }
    }

    /// <summary>
    /// Refreshes the indicator, makes UICenterOnChild snap to the current page, then wraps the far
    /// pages.
    /// </summary>
    public void StartUpdateLevelPageIndex(int direction, int? distance)
    {
        UpdateIndexTip();
        itemGrid.GetComponent<UICenterOnChild>().closestObj = itemChapterList[GameSettings.IndexLevelPage].transform;
        itemGrid.GetComponent<UICenterOnChild>().Recenter();
        UpdateTransform();
    }

    /// <summary>
    /// Sets the indicator and the model lock for the current chapter and restarts the arrow tweens.
    /// It then shows only the current page and its two neighbours; in the Windows editor, distant
    /// pages are left visible.
    /// </summary>
    public void UpdateIndexTip()
    {
        itemIndex.SetIndex(GameSettings.IndexLevelPage);

        if (LevelInfoManager.GetChapterInfoById(GameSettings.IndexLevelPage).IsLocked())
        {
            LevelInfoController.instance.SetModelLock(true);
        }
        else
        {
            LevelInfoController.instance.SetModelLock(false);
        }
        imgPrev.Show();
        imgNext.Show();

        imgPrev.GetComponentInChildren<TweenPosition>().Reset();
        imgPrev.GetComponentInChildren<TweenAlpha>().Reset();
        imgNext.GetComponentInChildren<TweenPosition>().Reset();
        imgNext.GetComponentInChildren<TweenAlpha>().Reset();

        for (int i = 0; i < itemChapterList.Count; i++)
        {
            if (i < GameSettings.IndexLevelPage - 1 || i > GameSettings.IndexLevelPage + 1)
            {
                if (Application.platform != RuntimePlatform.WindowsEditor)
                {
                    itemChapterList[i].Hide();
                }
            }
            else
            {
                itemChapterList[i].Show();
            }
        }

        // The carousel wraps, so page 0's left neighbour is the last page and the last page's
        // right neighbour is page 0. Example with nine pages and page 0 current: pages 0, 1 and 8
        // are shown.
        if (GameSettings.IndexLevelPage == 0)
        {
            itemChapterList[itemChapterList.Count - 1].Show();
        }
        if (GameSettings.IndexLevelPage == itemChapterList.Count - 1)
        {
            itemChapterList[0].Show();
        }
    }

    void DragFinish()
    {
        UpdateIndexTip();
        UpdateTransform();
    }

    public void UnlockAllChapter(GameObject obj)
    {
        foreach (var item in itemChapterList)
        {
            item.Unlock();
        }
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        titleBar.SetNeededController(controller, commonController);
    }

    /// <summary>
    /// Restores the scroll depth, slides the title bar in, puts panMain at the origin and allows
    /// movement again. HidePanMain reverses each step and parks panMain 1000 units to the left.
    /// </summary>
    public void ShowPanMain()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        titleBar.GetComponent<DrawerAnimationWidget>().In();

        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
        isMoveable = true;
    }

    public void HidePanMain()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL - 2;
        titleBar.GetComponent<DrawerAnimationWidget>().Out();

        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
        isMoveable = false;
    }

    public ItemChapterWidget GetItemChapterWidget(int indexPage)
    {
        return itemChapterList[indexPage];
    }

    public NewItemLevelWidget GetItemLevelWidget(int indexPage, int indexItem)
    {
        return itemChapterList[indexPage].NewItemLevelList[indexItem];
    }

    public void MoveIn()
    {

    }

    /// <summary>
    /// Plays the out animation of every drawer widget. A null array makes this do nothing.
    /// </summary>
    public void MoveOut()
    {
        if (animationWidget == null)
            return;
        foreach (var item in animationWidget)
        {
            item.Out();
        }
    }

}
