/*
 * Checks the tutorial during practice races. It covers the first race's talk, which holds the race
 * until it is tapped. It also covers a second race that skips talk already seen, the skip button,
 * and the tilt hint's rocking. PracticeRace opens the common scene, selects the first practice
 * level and starts it from the main view. FirstPracticeRace starts a fresh game first, so the talk
 * has not yet been seen. Holds are checked by reading passDistance before and after a stretch of
 * engine time.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>The tutorial race from the garage's start button, with the data kept.</summary>
    private static RaceManager PracticeRace()
    {
        // This opens the common scene and waits a second, so the main view and its start button
        // exist before they are clicked.
        SceneConstant.ShowCommonScene(1);
        Engine.Run(1f);
        LevelInfoManager.SetSelectedLevelInfo(LevelInfoData.FIRST_PRACTICE_LEVEL);
        Commands.Run("click ViewMain(Clone)/btnStart");
        Engine.Run(3f);
        return RaceManager.instance;
    }

    private static RaceManager FirstPracticeRace()
    {
        Game.Start("TestScene");
        Engine.Step();
        return PracticeRace();
    }

    [Fact]
    public void AFirstPracticeRaceShowsTheTalkAndHoldsTheRaceUntilItIsTapped()
    {
        RaceManager race = FirstPracticeRace();
        // The message is compared with i18n string 578 rather than a fixed text.
        Assert.Contains("labelMsg1  label \"" + i18n.GetString(578) + "\"", Commands.Show("TutorialController"));
        float held = race.heroRegister.passDistance;
        // The tutorial hides the pause, and Escape opens none, so nothing lifts the lesson's hold.
        Assert.Equal("RaceUI/btnPause is not active", Commands.Run("click RaceUI/btnPause"));
        Commands.Run("key Escape");
        Engine.Run(5f);
        // Five seconds pass with the distance unchanged, which shows the race is held.
        Assert.Equal(held, race.heroRegister.passDistance);

        // Tapping the message box is what lifts the hold.
        Commands.Run("click TutorialController/msgBox");
        Engine.Run(3f);
        Assert.True(race.heroRegister.passDistance > held);
        Assert.Equal("TutorialController/ViewTalk is not active", Commands.Run("show TutorialController/ViewTalk"));
    }

    [Fact]
    public void ASecondPracticeRacePassesOverTheTalkAlreadySeen()
    {
        // From the splash, which keeps its sleep manager.
        Game.Start();
        // The run lasts far longer than the splash's five seconds, so the menu has loaded before
        // the practice race starts.
        Engine.Run(5001f);
        PracticeRace();
        Commands.Run("click TutorialController/msgBox");
        Engine.Run(5f);
        // After the first talk is tapped, the tutorial moves on to its buttons lesson.
        Assert.Contains("ViewButtons", Commands.Show("TutorialController"));

        PracticeRace();
        // In the second race, no tutorial view is shown and time runs at normal speed, while the
        // skip button is still offered.
        Assert.DoesNotContain("/View", Commands.Show("TutorialController"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("buttonSkipTutorial", Commands.Show("RaceUI/gameButton"));
        // Begun within 10 s of the last race's end, the race keeps the screen awake past them.
        Engine.Run(10f);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void TheSkipButtonEndsTheTutorialAndTheRacePlaysToItsEnd()
    {
        RaceManager race = FirstPracticeRace();
        Commands.Run("click TutorialController/msgBox");
        Engine.Run(5f);
        Assert.Contains("ViewButtons", Commands.Show("TutorialController"));

        Commands.Run("click RaceUI/gameButton/buttonSkipTutorial");
        for (int i = 0; i < 120 && !RaceManager.isFinish; i++)
        {
            Engine.Run(1f);
            // Each second the tutorial is checked again, so no view reappears before the race
            // ends.
            Assert.DoesNotContain("/View", Commands.Show("TutorialController"));
        }
        Assert.True(RaceManager.isFinish);
        Assert.True(race.heroRegister.isFinishedLaps);
    }

    [Fact]
    public void TheTiltHintRocksOneWayThenTheOtherEachHalfSecond()
    {
        Game.Start("TestScene");
        Transform hint = new GameObject("hint").AddComponent<GravityInputTip>().transform;
        // Turned by 180 degrees, the swing from -30 to 30 reads 150 to 210 with no wrap.
        Engine.Run(0.45f);
        // The samples at 0.45, 0.95 and 1.45 s each fall in a different half second of the swing.
        float right = (hint.localEulerAngles.z + 180f) % 360f;
        Engine.Run(0.5f);
        float left = (hint.localEulerAngles.z + 180f) % 360f;
        Engine.Run(0.5f);
        // Each swing must turn by more than 30 degrees, first to the left and then back to the
        // right.
        Assert.True(left < right - 30f);
        Assert.True((hint.localEulerAngles.z + 180f) % 360f > left + 30f);
    }
}
