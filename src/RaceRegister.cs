/// <summary>
/// One racer's entry in a race: the racer and his car, what he did on each lap (time, nitro
/// picked and fired, crashes into the road side), how far he has come, his standing, and how his
/// race ended. The race keeps it up to date, and the result screen reads it back.
/// </summary>
public class RaceRegister
{
    /// <summary>
    /// What a racer did on one lap.
    /// </summary>
    public class LapInfo
    {
        /// <summary>
        /// The lap's time in seconds, 0 while it is not done.
        /// </summary>
        public float time;
        public int n2oPickCount;
        public int n2oFireCount;
        public int crashRoadSideCount;
    }

    /// <summary>
    /// finishedStatus: the racer finished his laps, or the race stopped for him as its time ran out,
    /// or he was knocked out (the order of FinishedUI's texts).
    /// </summary>
    public const int STATUS_FINISHED = 0;
    public const int STATUS_TIME_OVER = 1;
    public const int STATUS_KICKED_OUT = 2;

    public VehicleInfo vehicle;
    public WMCar car;
    public WMRaceWayAwareness wayKnow;
    public LapInfo[] laps;
    /// <summary>
    /// 0 for the leader.
    /// </summary>
    public int standing;
    /// <summary>
    /// Metres raced from the start line; below 0 on the grid behind it.
    /// </summary>
    public float passDistance;
    /// <summary>
    /// Seconds raced; when the race ends, the time he finished in (an estimate for a racer still
    /// on the way, -1 for the player who did not finish).
    /// </summary>
    public float totalTime;
    public bool isFinishedLaps;
    /// <summary>
    /// True once his race is over: finished, knocked out, or the race ended.
    /// </summary>
    public bool isStopped;
    public int finishedStatus = STATUS_FINISHED;
    /// <summary>
    /// Metres into the lap now and a step ago, in the race's direction.
    /// </summary>
    public float lapDistance;
    public float lastLapDistance;

    private int mLapsDone;
    private float mLapStartTime;
    private float mRoadLength;
    private bool mReverse;

    public RaceRegister(VehicleInfo vehicle, WMCar car, WMRaceWayAwareness wayKnow, int circles, float roadLength, bool reverse)
    {
        this.vehicle = vehicle;
        this.car = car;
        this.wayKnow = wayKnow;
        this.mRoadLength = roadLength;
        this.mReverse = reverse;
        laps = new LapInfo[circles];
        for (int i = 0; i < circles; i++)
        {
            laps[i] = new LapInfo();
        }
        wayKnow.ForceUpdate();
        lapDistance = lastLapDistance = ReadLapDistance();
        // A car behind the line has the lap's end ahead of it: it is short of the start.
        passDistance = lapDistance > roadLength * 0.5f ? lapDistance - roadLength : lapDistance;
    }

    /// <summary>
    /// The lap being raced (the last one once all are done).
    /// </summary>
    public LapInfo CurrentLap
    {
        get { return laps[System.Math.Min(mLapsDone, laps.Length - 1)]; }
    }

    public int TotalN2OFireCount
    {
        get
        {
            int count = 0;
            foreach (LapInfo lap in laps)
            {
                count += lap.n2oFireCount;
            }
            return count;
        }
    }

    public int TotalCrashRoadCount
    {
        get
        {
            int count = 0;
            foreach (LapInfo lap in laps)
            {
                count += lap.crashRoadSideCount;
            }
            return count;
        }
    }

    private float ReadLapDistance()
    {
        float d = wayKnow.posInfo.distance;
        return mReverse ? mRoadLength - d : d;
    }

    /// <summary>
    /// One step of his race: the time goes on, the distance follows the car, and each lap ends as he
    /// passes the line. True on the step he finishes his last lap.
    /// </summary>
    public bool UpdateRace(float deltaTime)
    {
        if (isStopped)
        {
            return false;
        }
        totalTime += deltaTime;
        lastLapDistance = lapDistance;
        lapDistance = ReadLapDistance();
        float moved = lapDistance - lastLapDistance;
        // Across the line the lap distance jumps by about a lap.
        if (moved < -mRoadLength * 0.5f)
        {
            moved += mRoadLength;
        }
        else if (moved > mRoadLength * 0.5f)
        {
            moved -= mRoadLength;
        }
        passDistance += moved;
        while (mLapsDone < laps.Length && passDistance >= (mLapsDone + 1) * mRoadLength)
        {
            laps[mLapsDone].time = totalTime - mLapStartTime;
            mLapStartTime = totalTime;
            mLapsDone++;
        }
        if (mLapsDone == laps.Length)
        {
            isFinishedLaps = true;
            Stop(STATUS_FINISHED);
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when he passed the given metres into the lap on the last step.
    /// </summary>
    public bool Passed(float distance)
    {
        if (lastLapDistance <= lapDistance)
        {
            return lastLapDistance < distance && distance <= lapDistance;
        }
        // Across the line.
        return lapDistance - lastLapDistance < -mRoadLength * 0.5f && (distance > lastLapDistance || distance <= lapDistance);
    }

    /// <summary>
    /// Ends his race with the given status.
    /// </summary>
    public void Stop(int status)
    {
        isStopped = true;
        finishedStatus = status;
        if (car != null)
        {
            car.RaceFinished = true;
        }
    }

    /// <summary>
    /// For a racer still on the way when the race ends: the time he would finish in at the pace he
    /// kept so far.
    /// </summary>
    public void EstimateTotalTime()
    {
        float raceLength = mRoadLength * laps.Length;
        if (passDistance > 0f && totalTime > 0f)
        {
            totalTime += (raceLength - passDistance) * totalTime / passDistance;
        }
    }

    public void AddN2OPick()
    {
        CurrentLap.n2oPickCount++;
    }

    public void AddN2OFire()
    {
        CurrentLap.n2oFireCount++;
    }

    public void AddCrashRoadSide()
    {
        CurrentLap.crashRoadSideCount++;
    }
}
