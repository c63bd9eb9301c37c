using System.Collections;
using UnityEngine;
using Xunit;

public class ReplayTests
{
    [Fact]
    public void AReplayRecordedThroughARaceReadsBackItsCarsAndLapTimes()
    {
        Game.Race(0);
        Assert.True(RaceGhostManager.NeedPlayBack);
        for (int i = 0; i < 600 && !RaceManager.isFinish; i++)
        {
            Engine.Run(1f);
        }
        Assert.True(RaceManager.isFinish);

        int carNum = 0, dir = 0, roadGId = 0, circles = 0;
        ArrayList times = new ArrayList(), carGID = new ArrayList(), paint = new ArrayList(), name = new ArrayList(), topSpeed = new ArrayList();
        Assert.Equal(Playback.ReadError.READ_ERROR_NONE, new Playback().ReadRecodeHead(ref carNum, ref dir, ref roadGId, ref circles, ref times, ref carGID, ref paint, ref name, ref topSpeed));
        Assert.Equal(RaceManager.instance.cars.Length, carNum);
        Assert.Equal(RaceManager.levelConfig.info.TrackInfo.GID, roadGId);
        Assert.Equal(RaceManager.levelConfig.circles, circles);
        for (int i = 0; i < circles; i++)
        {
            Assert.True((float)times[i] > 0f);
            Assert.Equal(RaceManager.instance.racer.timeRecords[i], (float)times[i]);
        }
        foreach (WMCar car in RaceManager.instance.cars)
        {
            Assert.Equal(car.carGid, (int)carGID[car.carId]);
            Assert.Equal(car.topSpeed, (float)topSpeed[car.carId]);
            Assert.StartsWith(car.playerName, (string)name[car.carId]);
        }
        // The frames read back from the start: every car where the race had it at time 0.
        ArrayList frame = new ArrayList(), nitro = new ArrayList();
        Playback reader = new Playback();
        reader.Init();
        reader.PlayReset();
        reader.ReadRecodeHead(ref carNum, ref dir, ref roadGId, ref circles, ref times, ref carGID, ref paint, ref name, ref topSpeed);
        Assert.Equal(Playback.ReadError.READ_ERROR_NONE, reader.ReadRecodeBody(carNum, 0f, ref frame, ref nitro, false));
        Assert.Equal(carNum, frame.Count);
    }
}
