using UnityEngine;
using Xunit;

public class ResultTests
{
    /// <summary>
    /// The player crosses the line after the given seconds, his laps of equal time, while the
    /// others are still on the way (or, with othersTime, all crossed it at that time); the race
    /// ends as it does then and the result opens.
    /// </summary>
    private static void Finish(RaceManager race, float time, float othersTime = -1f)
    {
        Engine.Run(5f);
        RaceRegister hero = race.heroRegister;
        foreach (RaceRegister other in race.registers)
        {
            if (other != hero && othersTime > 0f)
            {
                other.totalTime = othersTime;
                other.isFinishedLaps = true;
                other.Stop(RaceRegister.STATUS_FINISHED);
            }
        }
        foreach (RaceRegister.LapInfo lap in hero.laps)
        {
            lap.time = time / hero.laps.Length;
        }
        hero.totalTime = time;
        hero.isFinishedLaps = true;
        hero.Stop(RaceRegister.STATUS_FINISHED);
        race.Finished(RaceManager.StopRoundState.BecausePlayerFinished);
        Engine.Run(5f);
    }

    [Fact]
    public void AFirstPlaceGivesThreeStarsPaysStarFirstPassAndRecordOnceAndOpensTheNextLevel()
    {
        RaceManager race = Game.Race(0);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        int coins = GameSettings.CountCoin;
        Finish(race, 20f);
        Assert.Equal(0, race.heroRegister.standing);
        Assert.Equal(3, level.UnlockStars);
        Assert.Equal(coins + level.StarRewardCoin[0] + level.FirstPassRewardCoin + level.RecordRewardCoin, GameSettings.CountCoin);
        Assert.Equal(20f, level.RecordTime);
        Assert.False(LevelInfoManager.IsLocked(1));
        Assert.Contains("label \"3 Stars\"", Commands.Run("show NewViewResult(Clone)/container/panelWinNew/Reward0"));
    }

    [Fact]
    public void ASecondFinishAfterRetryPaysTheStarsButNotTheFirstPassAgain()
    {
        RaceManager race = Game.Race(0);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        Finish(race, 20f);
        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnRetry_normal");
        Engine.Run(3f);
        Assert.False(RaceManager.isFinish);
        int coins = GameSettings.CountCoin;
        Finish(race, 25f);
        Assert.Equal(coins + level.StarRewardCoin[0], GameSettings.CountCoin);
        Assert.Equal(20f, level.RecordTime);
    }

    [Fact]
    public void ATimeTrialGivesStarsByItsTimeStandards()
    {
        RaceManager race = Game.Race(1);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        // Between the two-star and the three-star times.
        Finish(race, (level.TimeLimitPassStandard[0] + level.TimeLimitPassStandard[1]) / 2f);
        Assert.Equal(2, level.UnlockStars);
    }

    [Fact]
    public void ALostRacePaysNoStarReward()
    {
        RaceManager race = Game.Race(0);
        int coins = GameSettings.CountCoin;
        Finish(race, 30f, 20f);
        Assert.Equal(race.PlayerCount - 1, race.heroRegister.standing);
        Assert.Equal(0, LevelInfoManager.GetSelectedLevelInfo().UnlockStars);
        Assert.Equal(coins, GameSettings.CountCoin);
        Assert.Contains("Retry", Commands.Run("show NewViewResult(Clone)/container/panelButtons_normal"));
    }

    [Fact]
    public void ContinueOpensTheRepairGuidanceAfterAWinOnly()
    {
        RaceManager race = Game.Race(0);
        // This race's result ends the tutorial.
        GameSettings.TutorialId = 4;
        Finish(race, 30f, 20f);
        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnContinue_normal");
        Engine.Run(3f);
        Assert.Equal("TestScene", Commands.Run("scene"));

        Commands.Run("click ViewMain(Clone)/btnStart");
        Engine.Run(3f);
        Finish(race = RaceManager.instance, 20f);
        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnContinue_normal");
        Assert.Equal(OverState.repair, Object.FindObjectOfType<NewResultView>().state);
    }

    [Fact]
    public void EachDoubleRewardPaysOnceAndIsGoneAfterItsVideo()
    {
        RaceManager race = Game.Race(0);
        const string Double = "NewViewResult(Clone)/container/panelButtons_normal/DoubleRewards";
        Finish(race, 30f, 20f);
        Assert.Equal(Double + " is not active", Commands.Show(Double));

        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnRetry_normal");
        Engine.Run(3f);
        Finish(race, 20f);
        int coins = GameSettings.CountCoin;
        Commands.Run("click " + Double);
        Engine.Step();
        Assert.True(GameSettings.CountCoin > coins);
        coins = GameSettings.CountCoin;
        Assert.Equal(Double + " is not active", Commands.Run("click " + Double));
        Assert.Equal(coins, GameSettings.CountCoin);
    }
}
