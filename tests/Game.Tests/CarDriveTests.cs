/*
 * Each test starts a fresh race, drives the hero only by pressing and releasing race UI buttons
 * through Commands.Run, advances simulated time with Engine.Run, and then checks the hero's state
 * and lap record.
 */
using UnityEngine;
using Xunit;

public class CarDriveTests
{
    /// <summary>Level 0 raced with the touch buttons, a few seconds after the start.</summary>
    private static WMCar_Hero StartRace()
    {
        return (WMCar_Hero)Game.Race(0, 3f, true).racer;
    }

    [Fact]
    public void HoldingRightSteersTheHeroAcrossTheRoadAndLeansItIntoADrift()
    {
        WMCar_Hero hero = StartRace();
        // The offset is read before steering, so the final check measures how far the hold moved
        // the car across the road: 3 to 6 units.
        float before = hero.register.wayKnow.posInfo.offset;
        Assert.Equal("pressed RaceUI/btnTurnRight", Commands.Run("press RaceUI/btnTurnRight"));
        Engine.Run(0.5f);
        Assert.True(hero.IsDrift);
        Assert.True(hero.BodyRotationAngle > 10f);
        Commands.Run("release RaceUI/btnTurnRight");
        Engine.Run(2f);
        Assert.False(hero.IsDrift);
        Assert.Equal(0f, hero.BodyRotationAngle);
        Assert.InRange(hero.register.wayKnow.posInfo.offset - before, 3f, 6f);
    }

    [Fact]
    public void NitroTakesTheHeroPastItsTopSpeedAndTheBrakeSlowsIt()
    {
        WMCar_Hero hero = StartRace();
        // Twenty-five seconds of driving should leave the car exactly at topSpeed, the baseline
        // for the nitro and brake checks.
        Engine.Run(25f);
        Assert.Equal(hero.topSpeed, hero.carSpeedKM);
        Commands.Run("press RaceUI/btnNitroRight");
        Commands.Run("release RaceUI/btnNitroRight");
        Engine.Run(1.5f);
        Assert.Equal(1, hero.currentEffectNitros);
        Assert.True(hero.carSpeedKM > hero.topSpeed + 10f);
        // After 1.5 s the nitro is active, and by 4.5 s it has ended, which bounds how long one
        // nitro lasts.
        Engine.Run(3f);
        Assert.Equal(0, hero.currentEffectNitros);
        Commands.Run("press RaceUI/btnBrakeLeft");
        Engine.Run(1f);
        Assert.True(hero.IsBlackLightOn);
        Assert.True(hero.carSpeedKM < hero.topSpeed - 30f);
    }

    [Fact]
    public void EachRunAgainstTheRoadSideCountsOneCrashOnTheLap()
    {
        WMCar_Hero hero = StartRace();
        Commands.Run("press RaceUI/btnTurnLeft");
        Engine.Run(3f);
        Commands.Run("release RaceUI/btnTurnLeft");
        // Three seconds of steering left should hit the road side once. Four seconds of steering
        // right then crosses to the far side for a second hit on the same first lap.
        Assert.Equal(1, hero.register.laps[0].crashRoadSideCount);
        Commands.Run("press RaceUI/btnTurnRight");
        Engine.Run(4f);
        Commands.Run("release RaceUI/btnTurnRight");
        Assert.Equal(2, hero.register.laps[0].crashRoadSideCount);
        Assert.Equal(2, hero.register.TotalCrashRoadCount);
    }
}
