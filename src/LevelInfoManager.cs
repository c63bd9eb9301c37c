using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level layer: which level is selected, which levels and chapters are open, the practice
/// chain and the exam tickets.
/// </summary>
public class LevelInfoManager
{
    /// <summary>
    /// The level last tapped on the level map.
    /// </summary>
    public static int curLevelId;

    private static int mSelectedLevelId = LevelInfoData.FIRST_PRACTICE_LEVEL;
    private static List<ChapterInfo> mGameChapters;

    public static LevelInfo GetSelectedLevelInfo()
    {
        return GetLevelInfoByLevelId(mSelectedLevelId);
    }

    /// <summary>
    /// Selects the level the next race runs; it stays selected through the garage, the race and
    /// the result.
    /// </summary>
    public static void SetSelectedLevelInfo(int id)
    {
        mSelectedLevelId = id;
    }

    /// <summary>
    /// LevelInfoData holds the levels in id order, so the id is the index.
    /// </summary>
    public static LevelInfo GetLevelInfoByLevelId(int id)
    {
        return LevelInfoData.datas[id];
    }

    public static ChapterInfo GetChapterInfoById(int id)
    {
        return ChapterInfoData.datas[id];
    }

    /// <summary>
    /// The story chapters of the level map, without the exams.
    /// </summary>
    public static List<ChapterInfo> GetGameChapters()
    {
        if (mGameChapters == null)
        {
            mGameChapters = new List<ChapterInfo>();
            for (int i = 0; i < ChapterInfoData.CHAPTER_EXAM; i++)
            {
                mGameChapters.Add(ChapterInfoData.datas[i]);
            }
        }
        return mGameChapters;
    }

    public static ChapterInfo GetExamChapter()
    {
        return ChapterInfoData.datas[ChapterInfoData.CHAPTER_EXAM];
    }

    /// <summary>
    /// A level is locked while its chapter is, or while it lies past the chapter's last open
    /// level.
    /// </summary>
    public static bool IsLevelLocked(int chapterId, int levelId)
    {
        ChapterInfo chapter = GetChapterInfoById(chapterId);
        return chapter.IsLocked() || levelId - chapter.LevelInfos[0].Id > chapter.CurrentUnlockLevel;
    }

    public static bool IsLocked(int levelId)
    {
        return IsLevelLocked(GetLevelInfoByLevelId(levelId).ChapterId, levelId);
    }

    /// <summary>
    /// Opens the next level of the chapter. The result screen calls it when the chapter's last
    /// open level is passed.
    /// </summary>
    public static void UnlockNextLevel(int chapterId)
    {
        GetChapterInfoById(chapterId).CurrentUnlockLevel++;
    }

    /// <summary>
    /// -1 passed, 0 playable, 1 locked. The first practice level starts playable, the others
    /// locked.
    /// </summary>
    public static int GetPracticeLock(int levelId)
    {
        int initial = levelId == LevelInfoData.FIRST_PRACTICE_LEVEL ? 0 : 1;
        return PlayerPrefs.GetInt("practice_lock" + GetLevelInfoByLevelId(levelId).GID, initial);
    }

    /// <summary>
    /// Marks a practice level passed and makes the next practice level, if still locked,
    /// playable.
    /// </summary>
    public static void UnlockNextPractice(int levelId)
    {
        PlayerPrefs.SetInt("practice_lock" + GetLevelInfoByLevelId(levelId).GID, -1);
        int next = levelId + 1;
        if (next < LevelInfoData.datas.Length && GetLevelInfoByLevelId(next).ChapterId == -1 && GetPracticeLock(next) > 0)
        {
            PlayerPrefs.SetInt("practice_lock" + GetLevelInfoByLevelId(next).GID, 0);
        }
    }

    /// <summary>
    /// Records an exam ticket bought for a retry of the level.
    /// </summary>
    public static void BuyExam(int levelId)
    {
        string key = "exam_ticket" + GetLevelInfoByLevelId(levelId).GID;
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 0) + 1);
    }

    /// <summary>
    /// A finished race uses up one ticket of its level, if one is held.
    /// </summary>
    public static void UseExam(int levelId)
    {
        string key = "exam_ticket" + GetLevelInfoByLevelId(levelId).GID;
        int tickets = PlayerPrefs.GetInt(key, 0);
        if (tickets > 0)
        {
            PlayerPrefs.SetInt(key, tickets - 1);
        }
    }
}
