using UnityEngine;
using Xunit;

public class RaceStartTests
{
    /// <summary>The garage's start button, with the level selected.</summary>
    private static LevelInfo StartLevel(int levelId)
    {
        Game.Start("TestScene");
        Engine.Step();
        SceneConstant.ShowCommonScene(1);
        Engine.Step();
        LevelInfoManager.SetSelectedLevelInfo(levelId);
        Assert.Equal("clicked ViewMain(Clone)/btnStart", Commands.Run("click ViewMain(Clone)/btnStart"));
        Engine.Step();
        Engine.Step();
        return LevelInfoManager.GetSelectedLevelInfo();
    }

    [Fact]
    public void StartingALevelShowsItsCardThenOpensItsTrack()
    {
        LevelInfo info = StartLevel(7);
        Assert.Equal("LoadingScene", Commands.Run("scene"));
        Assert.Contains("labelTitle  label \"2-2 " + info.TrackInfo.TrackName + " Time Trial\"", Commands.Show("Loading"));
        Assert.Equal(2, RaceManager.levelConfig.circles);
        Assert.True(RaceManager.levelConfig.IsRacingReverse());

        // Loaded, the card counts down from nothing and continues as a tap on it does.
        Engine.Run(1.5f);
        Assert.Equal(info.TrackInfo.SceneName, Commands.Run("scene"));
    }

    [Fact]
    public void AnExamShowsTheRankItGivesAndEveryLevelRacesFourAIFromTheTable()
    {
        StartLevel(65);
        Assert.Contains("Supreme Marshal", Commands.Show("Loading/labelTitle"));
        foreach (LevelInfo level in LevelInfoData.datas)
        {
            Assert.Equal(4, AIInfoManager.GetAIInfosByLevelId(level.Id).Length);
        }
        Assert.Equal(CarInfoData.datas[17], AIInfoManager.GetAIInfosByLevelId(65)[3].CarInfo);
    }
}
