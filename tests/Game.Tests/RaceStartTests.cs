using UnityEngine;
using Xunit;

public class RaceStartTests
{
    [Fact]
    public void StartingALevelShowsItsCardThenOpensItsTrack()
    {
        Game.Race(7, 2 * Engine.FrameTime);
        LevelInfo info = LevelInfoManager.GetSelectedLevelInfo();
        Assert.Equal("LoadingScene", Commands.Run("scene"));
        Assert.Contains("labelTitle  label \"2-2 " + info.TrackInfo.TrackName + " Time Trial\"", Commands.Show("Loading"));
        Assert.Equal(2, RaceManager.levelConfig.circles);
        Assert.True(RaceManager.levelConfig.IsRacingReverse());

        // Loaded, the card counts down from nothing and continues as a tap on it does.
        Engine.Run(1.5f);
        Assert.Equal(info.TrackInfo.SceneName, Commands.Run("scene"));

        // Level 21's track lays its own traffic: every car of the table lies on its road.
        Game.Race(21);
        Assert.All(Object.FindObjectOfType<BackAiCarManager>().totalCount, Assert.NotNull);
    }

    [Fact]
    public void AnExamShowsTheRankItGivesAndRacesTheAIFromTheTable()
    {
        Game.Race(65, 2 * Engine.FrameTime);
        Assert.Contains("Supreme Marshal", Commands.Show("Loading/labelTitle"));
        Assert.Equal(CarInfoData.datas[17], AIInfoManager.GetAIInfosByLevelId(65)[3].CarInfo);
    }
}
