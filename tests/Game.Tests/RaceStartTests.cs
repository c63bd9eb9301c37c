using UnityEngine;
using Xunit;

public class RaceStartTests
{
    /// <summary>What the garage's start button does for the selected level (PanMainController.StartGameInvoke).</summary>
    private static LevelInfo StartLevel(int levelId)
    {
        Game.Start("TestScene");
        Engine.Step();
        LevelInfoManager.SetSelectedLevelInfo(levelId);
        LevelInfo info = LevelInfoManager.GetSelectedLevelInfo();
        RaceGhostManager.currentLevelInfo = info;
        AIInfo[] aiInfos = AIInfoManager.GetAIInfosByLevelId(info.Id);
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
        RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(info, player), player, aiInfos.Length + 1, true);
        Engine.Step();
        Engine.Step();
        return info;
    }

    [Fact]
    public void StartingALevelShowsItsCardAndATapOpensItsTrack()
    {
        LevelInfo info = StartLevel(7);
        Assert.Equal("LoadingScene", Commands.Run("scene"));
        Assert.Contains("labelTitle  label \"2-2 " + info.TrackInfo.TrackName + " Time Trial\"", Commands.Show("Loading"));
        Assert.Equal(2, RaceManager.levelConfig.circles);
        Assert.True(RaceManager.levelConfig.IsRacingReverse());

        Engine.Run(0.2f);
        Assert.Equal("clicked Loading/container", Commands.Run("click Loading/container"));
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
