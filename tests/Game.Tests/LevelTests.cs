/*
 * Checks the practice unlock chain, and that a level's best record survives a restart from saved
 * data. Practice locks read 1 for locked, 0 for playable and -1 for passed, and the story panel
 * opens only when all three practice levels are passed.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void PracticeLevelsOpenOneAfterTheOtherAndTheLastOpensTheStory()
    {
        Game.OpenLevelSelect();
        Assert.Equal(new[] { 0, 1, 1 }, new[] { LevelInfoManager.GetPracticeLock(66), LevelInfoManager.GetPracticeLock(67), LevelInfoManager.GetPracticeLock(68) });

        LevelInfoManager.UnlockNextPractice(66);
        Assert.Equal(new[] { -1, 0, 1 }, new[] { LevelInfoManager.GetPracticeLock(66), LevelInfoManager.GetPracticeLock(67), LevelInfoManager.GetPracticeLock(68) });

        LevelInfoManager.UnlockNextPractice(67);
        Commands.Run("click UIRoot/btnStory");
        Assert.Equal("UIRoot/storyPanel is not active", Commands.Show("UIRoot/storyPanel"));
        LevelInfoManager.UnlockNextPractice(68);
        // Passing 66 again leaves its -1 in place; with all three passed, the story panel opens.
        LevelInfoManager.UnlockNextPractice(66);
        Assert.Equal(new[] { -1, -1, -1 }, new[] { LevelInfoManager.GetPracticeLock(66), LevelInfoManager.GetPracticeLock(67), LevelInfoManager.GetPracticeLock(68) });
        Commands.Run("click UIRoot/btnStory");
        Assert.Equal("UIRoot/storyPanel", Commands.Show("UIRoot/storyPanel"));
    }

    [Fact]
    public void TheBestTimeAndMostStarsStayAcrossARestart()
    {
        // Game.Start returns the saved data that Engine.Start later restarts from.
        string data = Game.Start("TestScene");
        LevelInfo level = LevelInfoManager.GetLevelInfoByLevelId(7);
        level.RecordTime = 65.3f;
        level.UnlockStars = 3;
        // A slower run, an unfinished one and a one-star win change nothing.
        level.RecordTime = 70f;
        level.RecordTime = -1f;
        level.UnlockStars = 1;
        // A frame runs before the restart reads the saved data back.
        Engine.Step();

        Engine.Start(data, "TestScene");
        Assert.Equal(65.3f, LevelInfoData.datas[7].RecordTime);
        Assert.Equal(3, LevelInfoData.datas[7].UnlockStars);
        // Level 8 was never set, so it holds no record and reads 0.
        Assert.Equal(0f, LevelInfoData.datas[8].RecordTime);
    }
}
