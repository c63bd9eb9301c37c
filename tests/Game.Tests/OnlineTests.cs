/*
 * Runs the online client against the tests' game server: uploading records, the level and skill
 * leaderboards with paging, the error dialog when the server is gone, and an award-rank race whose
 * replay is uploaded. Answer gives the client's asynchronous calls three frames to complete before
 * the board or the settings are read. Board rows are named RowN with columns ColN, and inactive
 * rows mark the end of a page.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class OnlineTests
{
    private const string Board = "PanelRoot/ViewOnline(Clone)";

    /// <summary>The client's calls are answered on the following frames.</summary>
    private static void Answer()
    {
        for (int i = 0; i < 3; i++) Engine.Step();
    }

    private static void OpenBoard(ViewOnline.TabEnum tab, int levelId)
    {
        // Shows the board under PanelRoot on the chosen tab and level, then waits for the table to
        // arrive.
        ViewOnline.Show(null, Scenes.Root("PanelRoot"), tab, levelId, 0);
        Answer();
    }

    [Fact]
    public void APassedLevelsUpdateReachesTheServerAndItsLeaderboardShowsTheRecord()
    {
        Game.Start("TestScene");
        Engine.Step();
        LevelInfoManager.GetLevelInfoByLevelId(1).RecordTime = 61.25f;
        OnlineController.Instance.UpdateAll();
        Answer();
        // The first update registers the player, and the server gives the id 1.
        Assert.Equal(1, OnlineSettings.GetIntProperty("OL_USERID"));
        OpenBoard(ViewOnline.TabEnum.Level, 1);
        // 61.25 seconds shows as minutes, seconds and hundredths, 01:01.25, and only one row is
        // filled.
        Assert.Contains("label \"01:01.25\"", Commands.Show(Board + "/Row0/Col3"));
        Assert.Contains("label \"" + GameSettings.HeroName + "\"", Commands.Show(Board + "/Row0/Col1"));
        Assert.Equal("Row1 is not active", Commands.Show(Board + "/Row1").Replace(Board + "/", ""));
    }

    [Fact]
    public void TheSkillRankingListsTheServersUsersEightAPage()
    {
        Game.Start("TestScene");
        Engine.Step();
        // Ten players on this phone in turn, each with more skill points than the last.
        for (int i = 0; i < 10; i++)
        {
            // Deleting OL_USERID makes each update register a new user.
            PlayerPrefs.DeleteKey("OL_USERID");
            GameSettings.HeroName = "P" + i;
            // Skill points accumulate, so P9 ends with the most and ranks first.
            ArchiveInfoManager.AddSkillPoint(10);
            OnlineController.Instance.UpdateAll();
            Answer();
        }
        OpenBoard(ViewOnline.TabEnum.Skill, 1);
        Assert.Contains("label \"P9\"", Commands.Show(Board + "/Row0/Col1"));
        // With eight rows a page, the first page holds P9 down to P2.
        Assert.Contains("label \"P2\"", Commands.Show(Board + "/Row7/Col1"));
        Assert.Equal("clicked " + Board + "/btnNext", Commands.Run("click " + Board + "/btnNext"));
        Answer();
        // The second page starts at rank 9 with P1, then P0; it hides the other rows and has no
        // next button.
        Assert.Contains("label \"9\"", Commands.Show(Board + "/Row0/Col0"));
        Assert.Contains("label \"P0\"", Commands.Show(Board + "/Row1/Col1"));
        Assert.EndsWith("is not active", Commands.Show(Board + "/Row2"));
        Assert.EndsWith("is not active", Commands.Show(Board + "/btnNext"));
    }

    [Fact]
    public void AServerThatDoesNotAnswerGivesTheErrorMessageWithItsRetry()
    {
        Game.Start("TestScene");
        Engine.Step();
        // Stopping the server makes the board's request fail and brings up the retry dialog.
        Game.Server.Stop();
        OpenBoard(ViewOnline.TabEnum.Skill, 1);
        Assert.Contains("label \"The server does not answer. Retry?\"", Commands.Show(Board + "/NewViewDialogHint(Clone)/labelText"));
        // The server is back: the retry loads the table.
        Game.Server = GameServer.Start();
        // The new server runs at a new address, and the update registers the player there before
        // the retry.
        OnlineSettings.ServerAddress = Game.Server.Address;
        OnlineController.Instance.UpdateAll();
        Answer();
        Commands.Run("click " + Board + "/NewViewDialogHint(Clone)/btnConfirm");
        Answer();
        Assert.Contains("label \"" + GameSettings.HeroName + "\"", Commands.Show(Board + "/Row0/Col1"));
    }

    [Fact]
    public void AnAwardRankRacesNewRecordIsUploadedWithItsReplayAndComesBackAsTheUsersRecord()
    {
        Game.AwardRank(1, match =>
        {
            Engine.Step();
            Engine.Step();
            Assert.Contains("label \"Ann\"", Commands.Show("Loading/panelAward/AwardItem0/Name"));
            Engine.Run(3f);
            // The race records its replay (RaceGhostManager, NeedPlayBack) and uploads it at the end.
            for (int i = 0; i < 600 && !RaceManager.isFinish; i++)
            {
                Engine.Run(1f);
            }
            Engine.Run(3f);
            float time = RaceManager.instance.heroRegister.totalTime;
            // The saved user record matches the race time to three decimal places.
            Assert.Equal(time, EntityAwardRank.GetUserRecode(match), 3);
            AwardRankManager.Load(delegate { });
            Answer();
            EntityAwardRankItem item = AwardRankManager.CurrentEntity.awardList[0];
            Assert.Equal(GameSettings.HeroName, item.userName);
            // The server holds the time in milliseconds and the replay at the file's size.
            Assert.Equal((int)(time * 1000f), item.matchTime);
            Assert.Equal(new FileInfo(Playback.Filepath).Length, item.replaySize.Value);
        });
    }
}
