using System.Collections.Generic;

/// <summary>
/// The checkpoints of a race, the stage's distances in TrackInfoData, and the time the player has
/// left: the level's time limit less the time he has raced. As the player passes a checkpoint the
/// race mode hears of it.
/// </summary>
public class CheckPointManager
{
    private float[] mCheckPoints;
    private float mTimeLimit;
    private RaceRegister mWatched;
    private RaceMode mMode;

    /// <summary>
    /// Checkpoints as metres into the lap, in the race's direction.
    /// </summary>
    public CheckPointManager(TrackInfo track, bool reverse, float timeLimit, RaceRegister watched, RaceMode mode)
    {
        List<float> points = new List<float>();
        foreach (int d in track.Distances)
        {
            if (d > 0)
            {
                points.Add(reverse ? track.Length - d : d);
            }
        }
        points.Sort();
        mCheckPoints = points.ToArray();
        mTimeLimit = timeLimit;
        mWatched = watched;
        mMode = mode;
    }

    /// <summary>
    /// Seconds the player has left.
    /// </summary>
    public float LeftTime
    {
        get { return mTimeLimit - mWatched.totalTime; }
    }

    public void UpdateCheckPoints()
    {
        foreach (float point in mCheckPoints)
        {
            if (mWatched.Passed(point))
            {
                mMode.NextCheckPoint();
            }
        }
    }
}
