/// <summary>
/// The level of an online award-rank match, built by PanMainController when the match starts: the
/// match's track (its first stage in TrackInfoData), direction and laps, and the player's record in
/// the match. It belongs to no chapter of the map (ChapterId 10: not a story, exam or practice
/// level) and pays nothing; its record is the one the server holds, kept in memory.
/// </summary>
public class LevelInfoMatch : LevelInfo
{
    private const int CHAPTER_MATCH = 10;

    private int mMatchId;
    private float mRecordTime;

    /// <summary>
    /// trackDir 0 runs the track forward, any other value in reverse. userRecord is the player's
    /// best time in the match in seconds, 0 for none.
    /// </summary>
    public LevelInfoMatch(int id, int gid, int matchId, int raceTypeId, int trackId, int trackDir, int trackLap, int userRecord)
        : base(id, gid, CHAPTER_MATCH, raceTypeId, GetFirstStage(trackId), trackDir, trackLap, new float[3],
            0, 0, new int[3], new int[3], 0, 0, 0, 0, 0, 0, 0, -1)
    {
        this.mMatchId = matchId;
        this.mRecordTime = userRecord;
    }

    public override float RecordTime
    {
        get
        {
            return mRecordTime;
        }
        set
        {
            mRecordTime = value;
        }
    }

    private static int GetFirstStage(int trackId)
    {
        for (int i = 0; i < TrackInfoData.datas.Length; i++)
        {
            if (TrackInfoData.datas[i].Id == trackId)
            {
                return i;
            }
        }
        return 0;
    }
}
