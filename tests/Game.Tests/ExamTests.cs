/*
 * Drives the rank ladder panel through console commands: opening it from the main panel, reading
 * the rank cards and the challenge button, starting an exam with the free try or a coin ticket,
 * and paying the reward when the exam race is won. Commands.Show returns a text dump of a node,
 * which the assertions search. In that dump labels appear as name  label "text", buttons are
 * marked [button] and hidden nodes are reported as not active. PlayerInfoData.IsFreeTime and
 * PanGrade.date hold the free try and its cool-down.
 */
using System;
using UnityEngine;
using Xunit;

public class ExamTests
{
    /// <summary>
    /// Path prefix of the ladder panel's nodes under its cloned view.
    /// </summary>
    private const string Ladder = "ViewGrade(Clone)/panGrade/";

    /// <summary>The main panel's exam button opens the ladder once the panel has moved out.</summary>
    private static void OpenLadder()
    {
        Game.Start("TestScene");
        // Two frames let the menu scene build and the main controller start before its button is
        // clicked.
        Engine.Step();
        Engine.Step();
        Assert.Equal("clicked ViewMain(Clone)/btnExam", Commands.Run("click ViewMain(Clone)/btnExam"));
        // One second of game time lets the main panel move out and the ladder appear.
        Engine.Run(1f);
    }

    [Fact]
    public void TheLadderShowsThePlayersRankAndTheNextRanksChallenge()
    {
        OpenLadder();
        Assert.Contains("currentGradeName  label \"Entry Driver\"", Commands.Show(Ladder + "currentGradeName"));
        Assert.Contains("nextGradeName  label \"Novice Driver\"", Commands.Show(Ladder + "nextGradeName"));
        // The entry rank's card is complete, the next rank's card is open and later ranks are
        // locked; the ticket costs 2400 coins.
        Assert.Contains("GradingItem0/complete", Commands.Show(Ladder + "itemParent/grid/GradingItem0"));
        Assert.DoesNotContain("lockobj", Commands.Show(Ladder + "itemParent/grid/GradingItem1"));
        Assert.Contains("GradingItem2/lockobj", Commands.Show(Ladder + "itemParent/grid/GradingItem2"));
        Assert.Contains("ticketCoin  label \"2400\"", Commands.Show(Ladder + "button"));

        // The challenge shows on the next rank only.
        Commands.Run("click " + Ladder + "itemParent/grid/GradingItem3/thisButton");
        // A rank beyond the next one hides the challenge buttons entirely.
        Assert.Equal(Ladder + "button is not active", Commands.Show(Ladder + "button"));
        Commands.Run("click " + Ladder + "itemParent/grid/GradingItem1/thisButton");
        Assert.Contains("challengeButton  [button]", Commands.Show(Ladder + "button"));

        // Filled again, the ladder holds one card a rank.
        PanGrade ladder = UnityEngine.Object.FindObjectOfType<PanGrade>();
        ladder.Init();
        // The count is taken a frame after Init, so any cards removed during the refill are gone
        // by then.
        Engine.Step();
        int cards = 0;
        foreach (Transform card in ladder.grid.transform) cards++;
        Assert.Equal(GradeInfoData.datas.Length, cards);
    }

    [Fact]
    public void TheFreeChallengeStartsTheExamAndItsCoolDown()
    {
        OpenLadder();
        Commands.Run("click " + Ladder + "button/challengeFreeAdsButton");
        Engine.Step();
        // The free try loads the exam race for rank 1's level and sets IsFreeTime to 0.
        Assert.Equal("LoadingScene", Commands.Run("scene"));
        Assert.Equal(GradeInfoData.datas[1].mLevelId, RaceGhostManager.currentLevelInfo.Id);
        Assert.Equal(0, PlayerInfoData.IsFreeTime);

        // Back on the ladder from the race, the free try waits out its cool-down.
        Engine.Run(3f);
        SceneConstant.ShowCommonScene(2);
        Engine.Run(0.1f);
        // About three seconds into a 30-minute cool-down the timer reads 00:29 and some seconds,
        // and a click during it starts nothing.
        Assert.Matches("time  label \"00:29:[0-5][0-9]\"", Commands.Show(Ladder + "button/challengeFreeAdsButton/countTime/time"));
        Commands.Run("click " + Ladder + "button/challengeFreeAdsButton");
        Engine.Step();
        Assert.Equal("TestScene", Commands.Run("scene"));
    }

    [Fact]
    public void WithoutTheFreeTryATicketTakesTheCoinsAndTooFewStartNothing()
    {
        Game.Start("TestScene");
        PlayerInfoData.IsFreeTime = 0;
        // Puts the free try's cool-down 30 minutes ahead, so only the ticket button is offered.
        PanGrade.date = DateTime.Now.AddMinutes(30).ToString();
        GameSettings.CountCoin = 2000;
        OpenLadderInTheRunningScene();
        // 2000 coins is below the 2400 ticket, so the click is refused and no coins are taken.
        Commands.Run("click " + Ladder + "button/challengeButton");
        Engine.Step();
        Assert.Equal("TestScene", Commands.Run("scene"));
        Assert.Equal(2000, GameSettings.CountCoin);

        GameSettings.CountCoin = 3000;
        Commands.Run("click " + Ladder + "button/challengeButton");
        Engine.Step();
        // 3000 - 2400 leaves 600 once the ticket starts the exam.
        Assert.Equal("LoadingScene", Commands.Run("scene"));
        Assert.Equal(600, GameSettings.CountCoin);
    }

    private static void OpenLadderInTheRunningScene()
    {
        Engine.Step();
        SceneConstant.ShowCommonScene(2);
        Engine.Step();
    }

    [Fact]
    public void WinningTheExamRaisesTheRankAndPaysItOnce()
    {
        // Game.Race starts the race on rank 1's exam level, and finishing it in 20 seconds passes
        // the exam.
        RaceManager race = Game.Race(GradeInfoData.datas[1].mLevelId);
        int coins = GameSettings.CountCoin;
        Game.Finish(race, 20f);
        Assert.Equal(1, PlayerInfoData.PlayerLevel);
        Assert.Equal(coins + 3000, GameSettings.CountCoin);
        // The win raises the rank to 1 and pays 3000 coins and 3 EXP coins; the result view then
        // shows the rank panel with its container hidden.
        Assert.Equal(3, GameSettings.CountEXPCoin);
        Assert.Contains("gradeName  label \"Novice Driver\"", Commands.Show("NewViewResult(Clone)/panelGrade"));
        Assert.Equal("NewViewResult(Clone)/container is not active", Commands.Show("NewViewResult(Clone)/container"));

        // The same exam won again pays nothing more.
        UnityEngine.Object.FindObjectOfType<GradeResult>().Init();
        Assert.Equal(1, PlayerInfoData.PlayerLevel);
        Assert.Equal(coins + 3000, GameSettings.CountCoin);
    }
}
