/*
 * Checks what the result screen pays and records after a race: stars, coin rewards, record time,
 * level unlocking, and the Continue, Retry and double-reward buttons. Game.Finish ends a race with
 * the hero's time and, where a third argument is given, a time that puts the hero last in these
 * tests. Coins are read just before a finish and compared just after it, so each assertion covers
 * only that one result. Retry and Continue are followed by engine time, so the next race or scene
 * can load before it is used.
 */
using UnityEngine;
using Xunit;

public class ResultTests
{
    [Fact]
    public void AFirstPlaceGivesThreeStarsPaysStarFirstPassAndRecordOnceAndOpensTheNextLevel()
    {
        RaceManager race = Game.Race(0);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        int coins = GameSettings.CountCoin;
        Game.Finish(race, 20f);
        Assert.Equal(0, race.heroRegister.standing);
        Assert.Equal(3, level.UnlockStars);
        // A first clear pays the star reward, the first-pass reward and the record reward
        // together.
        Assert.Equal(coins + level.StarRewardCoin[0] + level.FirstPassRewardCoin + level.RecordRewardCoin, GameSettings.CountCoin);
        Assert.Equal(20f, level.RecordTime);
        // Winning level 0 unlocks level 1.
        Assert.False(LevelInfoManager.IsLocked(1));
        Assert.Contains("label \"3 Stars\"", Commands.Run("show NewViewResult(Clone)/container/panelWinNew/Reward0"));
    }

    [Fact]
    public void ASecondFinishAfterRetryPaysTheStarsButNotTheFirstPassAgain()
    {
        RaceManager race = Game.Race(0);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        Game.Finish(race, 20f);
        // Retry restarts the same race, so isFinish is cleared once it has loaded.
        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnRetry_normal");
        Engine.Run(3f);
        Assert.False(RaceManager.isFinish);
        int coins = GameSettings.CountCoin;
        // 25 s is slower than the record of 20 s, so only the first star reward is paid. The
        // first-pass and record rewards are not paid again, and the record stays at 20.
        Game.Finish(race, 25f);
        Assert.Equal(coins + level.StarRewardCoin[0], GameSettings.CountCoin);
        Assert.Equal(20f, level.RecordTime);
    }

    [Fact]
    public void ATimeTrialGivesStarsByItsTimeStandards()
    {
        RaceManager race = Game.Race(1);
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        // Between the two-star and the three-star times.
        Game.Finish(race, (level.TimeLimitPassStandard[0] + level.TimeLimitPassStandard[1]) / 2f);
        Assert.Equal(2, level.UnlockStars);
    }

    [Fact]
    public void ALostRacePaysNoStarReward()
    {
        RaceManager race = Game.Race(0);
        int coins = GameSettings.CountCoin;
        Game.Finish(race, 30f, 20f);
        Assert.Equal(race.PlayerCount - 1, race.heroRegister.standing);
        // A last place unlocks no stars and leaves the coin count unchanged.
        Assert.Equal(0, LevelInfoManager.GetSelectedLevelInfo().UnlockStars);
        Assert.Equal(coins, GameSettings.CountCoin);
        // Retry is offered after the loss.
        Assert.Contains("Retry", Commands.Run("show NewViewResult(Clone)/container/panelButtons_normal"));
    }

    [Fact]
    public void ContinueOpensTheRepairGuidanceAfterAWinOnly()
    {
        RaceManager race = Game.Race(0);
        // This race's result ends the tutorial.
        GameSettings.TutorialId = 4;
        // After the loss, Continue leads back to the menu scene rather than to the repair view.
        Game.Finish(race, 30f, 20f);
        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnContinue_normal");
        Engine.Run(3f);
        Assert.Equal("TestScene", Commands.Run("scene"));

        Commands.Run("click ViewMain(Clone)/btnStart");
        Engine.Run(3f);
        // The race started from the menu is a new RaceManager, so it is read again from the
        // instance.
        Game.Finish(race = RaceManager.instance, 20f);
        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnContinue_normal");
        // After a win, Continue opens the repair state instead of leaving the screen.
        Assert.Equal(OverState.repair, Object.FindObjectOfType<NewResultView>().state);
    }

    [Fact]
    public void EachDoubleRewardPaysOnceAndIsGoneAfterItsVideo()
    {
        RaceManager race = Game.Race(0);
        const string Double = "NewViewResult(Clone)/container/panelButtons_normal/DoubleRewards";
        Game.Finish(race, 30f, 20f);
        // A lost race does not offer the double reward.
        Assert.Equal(Double + " is not active", Commands.Show(Double));

        Commands.Run("click NewViewResult(Clone)/container/panelButtons_normal/btnRetry_normal");
        Engine.Run(3f);
        Game.Finish(race, 20f);
        int coins = GameSettings.CountCoin;
        Commands.Run("click " + Double);
        // One frame is allowed so the reward can be paid after the click.
        Engine.Step();
        Assert.True(GameSettings.CountCoin > coins);
        coins = GameSettings.CountCoin;
        // A second click finds the button inactive and pays nothing more.
        Assert.Equal(Double + " is not active", Commands.Run("click " + Double));
        Assert.Equal(coins, GameSettings.CountCoin);
    }
}
