using UnityEngine;

/// <summary>
/// The level details beside the carousel: the picked level's title, track, laps, direction,
/// race type and best time, and the way on to the garage to race it. Over a locked chapter the
/// car model looks locked.
/// </summary>
public class LevelInfoController : MonoBehaviour
{
    public static LevelInfoController instance;

    public UILabel labelTitle;
    public UILabel labelHint;
    public UILabel labelRule;
    public UILabel labelRecord;
    public LabelButtonWidget btnStart;
    public GameObject modelLock;

    private LevelInfo info;

    /// <summary>
    /// The details stay hidden until a level is picked.
    /// </summary>
    void Awake()
    {
        instance = this;
        btnStart.SetDelegate(StartLevel);
        gameObject.SetActive(false);
    }

    public bool IsShown
    {
        get { return gameObject.activeSelf; }
    }

    /// <summary>
    /// Takes the selected level.
    /// </summary>
    public void UpdateInfo()
    {
        info = LevelInfoManager.GetSelectedLevelInfo();
    }

    public void ShowLevelInfo()
    {
        gameObject.SetActive(true);
    }

    public void HideLevelInfo()
    {
        gameObject.SetActive(false);
    }

    public void RefreshInfo(LevelInfo levelInfo)
    {
        info = levelInfo;
        labelTitle.text = string.Format(i18n.GetString(79), info.ChapterId + 1, info.Id % 6 + 1, info.TrackInfo.TrackName);
        labelHint.text = string.Format(i18n.GetString(81), info.TrackInfo.TrackName, info.RoundAmount) + " " + i18n.GetString(info.IsReverse ? 91 : 92);
        labelRule.text = info.RaceType.ModeName;
        labelRecord.text = info.RecordTime > 0 ? Utils.ConvertTime2String(info.RecordTime) : string.Empty;
    }

    public void SetModelLock(bool isLocked)
    {
        modelLock.SetActive(isLocked);
    }

    /// <summary>
    /// The level is raced from the garage, where the car is chosen.
    /// </summary>
    private void StartLevel(GameObject button)
    {
        LevelView.instance.delShowCarSelect(null);
    }
}
