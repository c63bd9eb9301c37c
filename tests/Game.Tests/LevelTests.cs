using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void PassingAChaptersLastOpenLevelOpensTheNextOne()
    {
        Game.Start("TestScene");
        Assert.False(LevelInfoManager.IsLocked(0));
        Assert.True(LevelInfoManager.IsLocked(1));

        // What the result screen does on a first win with stars (NewResultView.UnlockNextLevel).
        LevelInfo level = LevelInfoManager.GetLevelInfoByLevelId(0);
        level.UnlockStars = 2;
        if (ChapterInfoData.datas[level.ChapterId].CurrentUnlockLevel == level.Id % 6)
        {
            LevelInfoManager.UnlockNextLevel(level.ChapterId);
        }

        Assert.False(LevelInfoManager.IsLocked(1));
        Assert.True(LevelInfoManager.IsLocked(2));
        Assert.True(LevelInfoManager.IsLevelLocked(1, 6));
    }

    [Fact]
    public void PracticeLevelsOpenOneAfterTheOtherAndTheLastOpensTheStory()
    {
        Game.Start("TestScene");
        Assert.Equal(new[] { 0, 1, 1 }, new[] { LevelInfoManager.GetPracticeLock(66), LevelInfoManager.GetPracticeLock(67), LevelInfoManager.GetPracticeLock(68) });

        LevelInfoManager.UnlockNextPractice(66);
        Assert.Equal(new[] { -1, 0, 1 }, new[] { LevelInfoManager.GetPracticeLock(66), LevelInfoManager.GetPracticeLock(67), LevelInfoManager.GetPracticeLock(68) });

        LevelInfoManager.UnlockNextPractice(67);
        LevelInfoManager.UnlockNextPractice(68);
        LevelInfoManager.UnlockNextPractice(66);
        Assert.Equal(new[] { -1, -1, -1 }, new[] { LevelInfoManager.GetPracticeLock(66), LevelInfoManager.GetPracticeLock(67), LevelInfoManager.GetPracticeLock(68) });
    }

    [Fact]
    public void TheBestTimeAndMostStarsStayAcrossARestart()
    {
        string data = Game.Start("TestScene");
        LevelInfo level = LevelInfoManager.GetLevelInfoByLevelId(7);
        level.RecordTime = 65.3f;
        level.UnlockStars = 3;
        // A slower run, an unfinished one and a one-star win change nothing.
        level.RecordTime = 70f;
        level.RecordTime = -1f;
        level.UnlockStars = 1;
        Engine.Step();

        Engine.Start(data, "TestScene");
        Assert.Equal(65.3f, LevelInfoData.datas[7].RecordTime);
        Assert.Equal(3, LevelInfoData.datas[7].UnlockStars);
        Assert.Equal(0f, LevelInfoData.datas[8].RecordTime);
    }
}
