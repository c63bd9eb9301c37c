using UnityEngine;

/// <summary>
/// The controller of level select, on the object of its LevelView: the chapter carousel's
/// arrows, a level's way to the garage, and back to the main panel.
/// </summary>
public class LevelController : AbstractController
{
    private LevelView levelView;

    void Awake()
    {
        levelView = GetComponent<LevelView>();
        levelView.delSelectPrev = SelectPrev;
        levelView.delSelectNext = SelectNext;
        levelView.delShowCarSelect = ShowCarSelect;
        levelView.delBack = Back;
    }

    void Start()
    {
        PushView(this);
    }

    /// <summary>
    /// The carousel can be dragged only while the view is moveable.
    /// </summary>
    public void ResetMoveable()
    {
        levelView.viewScroll.GetComponent<UIDraggablePanel>().enabled = levelView.IsMoveable;
    }

    private void SelectPrev(GameObject button)
    {
        Select(-1);
    }

    private void SelectNext(GameObject button)
    {
        Select(1);
    }

    /// <summary>
    /// The pages wrap round: before the first comes the last.
    /// </summary>
    private void Select(int step)
    {
        if (!levelView.IsMoveable || levelView.ItemChapterList.Count == 0)
        {
            return;
        }
        AudioManager.instance.PlayButtonOnClick();
        int count = levelView.ItemChapterList.Count;
        GameSettings.IndexLevelPage = (GameSettings.IndexLevelPage + step + count) % count;
        levelView.StartUpdateLevelPageIndex(step, null);
    }

    /// <summary>
    /// The picked level is raced from the garage, where the car is chosen.
    /// </summary>
    private void ShowCarSelect(GameObject button)
    {
        LevelInfoController.instance.HideLevelInfo();
        SceneConstant.ReplaceScene(this, 0, 1);
    }

    /// <summary>
    /// Back closes an open popup or level details, then leaves story or practice for the mode
    /// menu, and from there returns to the main panel.
    /// </summary>
    public override void Back(GameObject button)
    {
        if (levelView.titleBar.Btn_Back())
        {
            levelView.titleBar.HideBtnBack();
        }
        else if (LevelInfoController.instance.IsShown)
        {
            LevelInfoController.instance.HideLevelInfo();
        }
        else if (levelView.type != levelType.None)
        {
            levelView.SwitchPanel(levelType.None);
        }
        else
        {
            SceneConstant.ReplaceScene(this, 0, 1);
        }
    }
}
