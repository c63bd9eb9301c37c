using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class ReplayTests
{
    /// <summary>Runs the started race to its end.</summary>
    private static void RunToFinish()
    {
        for (int i = 0; i < 900 && !RaceManager.isFinish; i++)
        {
            Engine.Run(1f);
        }
        Assert.True(RaceManager.isFinish);
    }

    /// <summary>
    /// Reads the last race's replay head and checks it against the race: its track, laps, the lap
    /// times of the head's three slots, and each car. Gives the car count.
    /// </summary>
    private static int AssertHeadReadsBack()
    {
        int carNum = 0, dir = 0, roadGId = 0, circles = 0;
        ArrayList times = new ArrayList(), carGID = new ArrayList(), paint = new ArrayList(), name = new ArrayList(), topSpeed = new ArrayList();
        Assert.Equal(Playback.ReadError.READ_ERROR_NONE, new Playback().ReadRecodeHead(ref carNum, ref dir, ref roadGId, ref circles, ref times, ref carGID, ref paint, ref name, ref topSpeed));
        Assert.Equal(RaceManager.instance.cars.Length, carNum);
        Assert.Equal(RaceManager.levelConfig.info.TrackInfo.GID, roadGId);
        Assert.Equal(RaceManager.levelConfig.circles, circles);
        Assert.Equal(Mathf.Min(circles, 3), times.Count);
        for (int i = 0; i < times.Count; i++)
        {
            Assert.True((float)times[i] > 0f);
            Assert.Equal(RaceManager.instance.racer.timeRecords[i], (float)times[i]);
        }
        foreach (WMCar car in RaceManager.instance.cars)
        {
            Assert.Equal(car.carGid, (int)carGID[car.carId]);
            Assert.Equal(car.carPaint, (int)paint[car.carId]);
            Assert.Equal(car.topSpeed, (float)topSpeed[car.carId]);
            Assert.StartsWith(car.playerName, (string)name[car.carId]);
        }
        return carNum;
    }

    [Fact]
    public void AReplayRecordedThroughARaceReadsBackItsCarsAndLapTimes()
    {
        Game.Race(0);
        Assert.True(RaceGhostManager.NeedPlayBack);
        // The player tilts the phone to the left for a second.
        Engine.Run(5f);
        Commands.Run("tilt -0.6");
        Engine.Run(1f);
        Commands.Run("tilt 0");
        RunToFinish();
        // The replay is kept in the game's data folder, beside the saved values.
        Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(Playback.Filepath), "PlayerPrefs.txt")));
        int carNum = AssertHeadReadsBack();

        // The frames read back from the start: every car where the race had it at time 0.
        int dir = 0, roadGId = 0, circles = 0;
        ArrayList times = new ArrayList(), carGID = new ArrayList(), paint = new ArrayList(), name = new ArrayList(), topSpeed = new ArrayList();
        ArrayList frame = new ArrayList(), nitro = new ArrayList();
        Playback reader = new Playback();
        reader.Init();
        reader.PlayReset();
        reader.ReadRecodeHead(ref carNum, ref dir, ref roadGId, ref circles, ref times, ref carGID, ref paint, ref name, ref topSpeed);
        Assert.Equal(Playback.ReadError.READ_ERROR_NONE, reader.ReadRecodeBody(carNum, 0f, ref frame, ref nitro, false));
        Assert.Equal(carNum, frame.Count);
        // A later time gives the frame recorded last before it, however many frames lie between;
        // the player's car (the last) steers as the phone was tilted.
        float steer = 0f;
        for (float time = 5f; reader.ReadRecodeBody(carNum, time, ref frame, ref nitro, false) == Playback.ReadError.READ_ERROR_NONE; time += 0.1f)
        {
            Assert.InRange(((PBData)frame[carNum - 1]).CurrentTime, time - 0.05f, time);
            steer = Mathf.Min(steer, ((PBData)frame[carNum - 1]).CarSteer);
        }
        Assert.Equal(-0.6f, steer, 3);
    }

    [Fact]
    public void AnAwardRankMatchOfFourLapsRecordsAReplayWhoseCarsAndFirstThreeLapTimesReadBack()
    {
        Game.AwardRank(4, match => RunToFinish());
        Assert.Equal(4, RaceManager.levelConfig.circles);
        AssertHeadReadsBack();
    }
}
