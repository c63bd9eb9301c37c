/*
 * Plays races to their end under different rules and checks the registers the race keeps:
 * standing, status and times for a normal lap race, AI catch-up, a time trial, and a knockout.
 * Time is advanced in whole seconds or single frames, and each loop stops as soon as
 * RaceManager.isFinish is set.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// The loop runs at most ceil(seconds) one-second steps and stops early once the race finishes,
    /// so seconds is only an upper bound.
    /// </summary>
    private static void RunToEnd(float seconds)
    {
        for (int i = 0; i < seconds && !RaceManager.isFinish; i++)
        {
            Engine.Run(1f);
        }
    }

    [Fact]
    public void AOneLapRaceRunsToItsEndWithThePlayersStandingAndTime()
    {
        RaceManager race = Game.Race(18);
        Assert.Equal(5, race.PlayerCount);
        RunToEnd(600f);
        Assert.True(RaceManager.isFinish);
        RaceRegister hero = race.heroRegister;
        Assert.True(hero.isFinishedLaps);
        Assert.Equal(RaceRegister.STATUS_FINISHED, hero.finishedStatus);
        // standing is an index into registers, so the hero must sit at his own place.
        Assert.Same(hero, race.registers[hero.standing]);
        Assert.True(hero.totalTime > 0f);
        // A one-lap race's total equals its only lap, compared to 3 decimal places.
        Assert.Equal(hero.totalTime, hero.laps[0].time, 3);
    }

    [Fact]
    public void AnAITierFarBehindThePlayerSpeedsUp()
    {
        RaceManager race = Game.Race(18);
        WMCar[] hard = System.Array.FindAll(race.cars, car => car.carType == WMCar.CarType.AI_HARD);
        Engine.Run(5f);
        // The hard AI held back: the player gets well ahead of them.
        foreach (WMCar car in hard)
        {
            // Each hard car moves back by its lead over the player plus 200. For example, a car at
            // 300 with the player at 250 moves back 250, to 50, which is 200 behind the player.
            car.transform.position -= car.transform.forward * (car.PassDistance - race.racer.PassDistance + 200f);
        }
        Engine.Run(6f);
        // Only the first hard car is checked. A ratio above 1 shows it is driving faster than its
        // normal speed.
        Assert.True(hard[0].VelocityRatio > 1f);
    }

    [Fact]
    public void ATimeTrialEndsWhenItsTimeRunsOut()
    {
        RaceManager race = Game.Race(22);
        // The player stays on the grid while the level's 80 s run out.
        race.racer.gameObject.SetActive(false);
        RunToEnd(120f);
        Assert.True(RaceManager.isFinish);
        Assert.Equal(RaceRegister.STATUS_TIME_OVER, race.heroRegister.finishedStatus);
        // A hero who runs out of time gets no real time; -1 is written instead.
        Assert.Equal(-1f, race.heroRegister.totalTime);
        // He stands last, at index PlayerCount - 1.
        Assert.Equal(race.PlayerCount - 1, race.heroRegister.standing);
    }

    [Fact]
    public void AKnockoutKnocksOutTheLastRacerEachTimeItsClockRunsOutAndEndsInItsResult()
    {
        RaceManager race = Game.Race(68);
        // The level's knockout clock of 20 s counts down.
        Assert.Matches("remainTime  label \"00:1[0-9]\"", Commands.Show("RaceUI/remainTime"));
        Commands.Run("press RaceUI/btnNitroRight");
        Commands.Run("release RaceUI/btnNitroRight");
        int kicked = 0;
        // Single frames, capped at 3000, let each knockout be caught on the frame it happens.
        for (int i = 0; i < 3000 && !RaceManager.isFinish; i++)
        {
            Engine.Step();
            RaceRegister[] outs = System.Array.FindAll(race.registers, r => r.finishedStatus == RaceRegister.STATUS_KICKED_OUT);
            if (outs.Length > kicked)
            {
                // The latest out stands first among the knocked out: he was the last still racing.
                kicked = outs.Length;
                // Each knockout falls on a multiple of the 20 s clock: 20 s for the first, 40 s
                // for the second, checked to 0 decimal places.
                Assert.Equal(20f * kicked, race.heroRegister.totalTime, 0);
                Assert.False(outs[0].car.gameObject.activeSelf);
                // Every racer still in the race is ahead of the one just knocked out.
                Assert.All(race.registers, r => Assert.True(r.isStopped || r.passDistance > outs[0].passDistance));
            }
        }
        Assert.True(RaceManager.isFinish);
        Assert.Equal(2, kicked);
        Engine.Run(1f);
        // standing is 0-based and the title is 1-based, so a standing of 0 reads "Place 1".
        Assert.Contains("labelTitle  label \"Place " + (race.heroRegister.standing + 1), Commands.Show("NewViewResult(Clone)/container/panelResult"));
    }
}
