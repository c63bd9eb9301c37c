/*
 * Button for one practice level that takes its state from LevelInfoManager.GetPracticeLock each
 * time it is enabled. Awake fetches the button widget and the level info that UpdateInfo and
 * Btn_Click rely on. A value of -1 means passed, 0 means playable and any other value means
 * locked. Each state toggles the overlay objects and binds its own click handler, and only the
 * playable handler selects the level and opens the level info panel.
 */
using UnityEngine;

public class PracticeMode : MonoBehaviour
{
    private LabelButtonWidget btnmode;

    public LevelView levelView;
    public int levelId;

    public GameObject lockObj;
    public GameObject overObj;

    public levelstate state;

    private LevelInfo info;

    void Awake()
    {
        btnmode = GetComponent<LabelButtonWidget>();
        info = LevelInfoManager.GetLevelInfoByLevelId(levelId);
    }
    void OnEnable()
    {
        UpdateInfo();
    }
    public void UpdateInfo()
    {
        int practiceLock = LevelInfoManager.GetPracticeLock(levelId);
        if (practiceLock == -1)
        {
            state = levelstate.Passed;
            overObj.SetActive(true);
            lockObj.SetActive(false);
            btnmode.SetDelegate(Btn_OverClick);
        }
        else if (practiceLock == 0)
        {
            state = levelstate.Play;
            overObj.SetActive(false);
            lockObj.SetActive(false);
            btnmode.SetDelegate(Btn_Click);

        }
        else
        {
            state = levelstate.Lock;
            overObj.SetActive(false);
            lockObj.SetActive(true);
            btnmode.SetDelegate(Btn_LockClick);
        }
    }

    public void Btn_OverClick(GameObject go)
    {
        ToastWidget.Toast("This level has been passed");
    }
    public void Btn_LockClick(GameObject go)
    {
        ToastWidget.Toast("please Unlock Before Level");
    }
    public void Btn_Click(GameObject go)
    {
        // During the get-car or upgrade-car tutorials, a click also advances the tutorial before
        // the level opens.
        if (AdController.instance.tutorialMode == TutorialMode.modeGetCar || AdController.instance.tutorialMode == TutorialMode.modeUpgradeCar)
        {
            levelView.ShowNextTutorial();
        }
        // The selection is stored first, then the shared LevelInfoController is updated, shown and
        // refreshed with this level's info.
        LevelInfoManager.SetSelectedLevelInfo(info.Id);
        LevelInfoController.instance.UpdateInfo();
        LevelInfoController.instance.ShowLevelInfo();
        LevelInfoController.instance.RefreshInfo(info);
    }
}
