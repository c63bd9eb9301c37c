using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One chapter of levels, as ChapterInfoData builds it. A chapter opens by reaching the rank of the
/// same number or by being bought; inside an open chapter the levels open one by one as each is
/// passed. Both are kept in PlayerPrefs under keys that end with the chapter's id.
/// </summary>
public class ChapterInfo
{
    private int mId;
    private string mName;
    private bool mOpenAtStart;
    private LevelInfo[] mLevelInfos;

    /// <summary>
    /// openAtStart 1 for a chapter that is never locked.
    /// </summary>
    public ChapterInfo(int id, string name, int openAtStart)
    {
        this.mId = id;
        this.mName = name;
        this.mOpenAtStart = openAtStart == 1;
    }

    public string NameString { get { return mName; } }

    /// <summary>
    /// The chapter's levels in id order, from LevelInfoData.
    /// </summary>
    public LevelInfo[] LevelInfos
    {
        get
        {
            if (mLevelInfos == null)
            {
                List<LevelInfo> levels = new List<LevelInfo>();
                foreach (LevelInfo info in LevelInfoData.datas)
                {
                    if (info.ChapterId == mId)
                    {
                        levels.Add(info);
                    }
                }
                mLevelInfos = levels.ToArray();
            }
            return mLevelInfos;
        }
    }

    /// <summary>
    /// The position in the chapter of the last open level: 0 opens only the first, 5 all six; it
    /// reaches 6 once the last one is passed.
    /// </summary>
    public int CurrentUnlockLevel
    {
        get
        {
            return PlayerPrefs.GetInt("chapter_unlock_level" + mId, 0);
        }
        set
        {
            PlayerPrefs.SetInt("chapter_unlock_level" + mId, value);
        }
    }

    public bool IsLocked()
    {
        return PlayerPrefs.GetInt("chapter_locked" + mId, mOpenAtStart ? 0 : 1) == 1;
    }

    /// <summary>
    /// Opens the chapter at once (its rank reached, or bought), then calls delUnlocked if given.
    /// </summary>
    public void UnlockChapterImmidietly(UIEventListener.VoidDelegate delUnlocked)
    {
        PlayerPrefs.SetInt("chapter_locked" + mId, 0);
        if (delUnlocked != null)
        {
            delUnlocked(null);
        }
    }
}
