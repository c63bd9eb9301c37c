using UnityEngine;

/// <summary>
/// One level, as LevelInfoData builds it: a stage of TrackInfoData raced in one direction over a
/// number of laps, its race type and time standards, and what it pays. The player's progress on it
/// (stars, best time, fails, the first-pass skill point, exam tickets) is kept in PlayerPrefs
/// under keys that end with the level's GID.
/// </summary>
public class LevelInfo
{
    private int mId;
    private int mGID;
    private int mChapterId;
    private int mRaceTypeId;
    private int mStageId;
    private bool mIsReverse;
    private int mRoundAmount;
    private float[] mTimeLimitPassStandard;
    private int mFirstPassRewardCoin;
    private int mFirstPassRewardSkillPoint;
    private int[] mStarRewardCoin;
    private int[] mStarRewardSkillPoint;
    private int mRecordRewardCoin;
    private int mRecordRewardSkillPoint;
    private int mTicketShopId;

    /// <summary>
    /// EXP coins for the first pass and for a win with one, two or three stars.
    /// </summary>
    public int mFirstPassEXPCoin;
    public int mOneEXPCoin;
    public int mTwoEXPCoin;
    public int mThreeEXPCoin;
    /// <summary>
    /// Coins the double-reward video pays after a lost race.
    /// </summary>
    public int loseCoin;

    /// <summary>
    /// isReverse 0 runs the stage forward, any other value in reverse. The star arrays are indexed
    /// [3 - stars], so entry 0 is the three-star reward. ticketShopId is the ShopInfoData row of an
    /// exam's retry ticket, -1 for no ticket.
    /// </summary>
    public LevelInfo(int id, int gid, int chapterId, int raceTypeId, int stageId, int isReverse, int roundAmount,
        float[] timeLimitPassStandard, int firstPassRewardCoin, int firstPassRewardSkillPoint,
        int[] starRewardCoin, int[] starRewardSkillPoint, int recordRewardCoin, int recordRewardSkillPoint,
        int firstPassEXPCoin, int oneEXPCoin, int twoEXPCoin, int threeEXPCoin, int loseCoin, int ticketShopId)
    {
        this.mId = id;
        this.mGID = gid;
        this.mChapterId = chapterId;
        this.mRaceTypeId = raceTypeId;
        this.mStageId = stageId;
        this.mIsReverse = isReverse != 0;
        this.mRoundAmount = roundAmount;
        this.mTimeLimitPassStandard = timeLimitPassStandard;
        this.mFirstPassRewardCoin = firstPassRewardCoin;
        this.mFirstPassRewardSkillPoint = firstPassRewardSkillPoint;
        this.mStarRewardCoin = starRewardCoin;
        this.mStarRewardSkillPoint = starRewardSkillPoint;
        this.mRecordRewardCoin = recordRewardCoin;
        this.mRecordRewardSkillPoint = recordRewardSkillPoint;
        this.mFirstPassEXPCoin = firstPassEXPCoin;
        this.mOneEXPCoin = oneEXPCoin;
        this.mTwoEXPCoin = twoEXPCoin;
        this.mThreeEXPCoin = threeEXPCoin;
        this.loseCoin = loseCoin;
        this.mTicketShopId = ticketShopId;
    }

    public int Id { get { return mId; } }
    public int GID { get { return mGID; } }
    /// <summary>
    /// 0 to 8 the story chapters, 9 the exams, -1 the practice levels.
    /// </summary>
    public int ChapterId { get { return mChapterId; } }
    public RaceTypeInfo RaceType { get { return RaceTypeInfoData.datas[mRaceTypeId]; } }
    public TrackInfo TrackInfo { get { return TrackInfoData.datas[mStageId]; } }
    public bool IsReverse { get { return mIsReverse; } }
    public int RoundAmount { get { return mRoundAmount; } }
    /// <summary>
    /// Seconds: the three-star time, the two-star time, and the time limit of a time trial or the
    /// knockout interval of a knockout race. Unused entries are 0.
    /// </summary>
    public float[] TimeLimitPassStandard { get { return mTimeLimitPassStandard; } }
    public int FirstPassRewardCoin { get { return mFirstPassRewardCoin; } }
    public int FirstPassRewardSkilPoint { get { return mFirstPassRewardSkillPoint; } }
    public int[] StarRewardCoin { get { return mStarRewardCoin; } }
    public int[] StarRewardSkillPoint { get { return mStarRewardSkillPoint; } }
    public int RecordRewardCoin { get { return mRecordRewardCoin; } }
    public int RecordRewardSkillPoint { get { return mRecordRewardSkillPoint; } }

    /// <summary>
    /// The exam's retry ticket; null for a level with none.
    /// </summary>
    public ShopInfo TicketInfo
    {
        get
        {
            if (mTicketShopId < 0)
            {
                return null;
            }
            return ShopInfoData.datas[mTicketShopId];
        }
    }

    /// <summary>
    /// The most stars won here, 0 while the level was never passed. The result screen writes the
    /// stars of every win; fewer than already held leave the count as it is.
    /// </summary>
    public int UnlockStars
    {
        get
        {
            return PlayerPrefs.GetInt("level_stars" + mGID, 0);
        }
        set
        {
            if (value > UnlockStars)
            {
                PlayerPrefs.SetInt("level_stars" + mGID, value);
            }
        }
    }

    /// <summary>
    /// The best total time in seconds, 0 or less for none. The result screen writes every run's
    /// total (-1 for an unfinished run); only a finished run faster than the record replaces it.
    /// </summary>
    public virtual float RecordTime
    {
        get
        {
            return PlayerPrefs.GetFloat("level_record" + mGID, 0f);
        }
        set
        {
            float record = RecordTime;
            if (value > 0f && (record <= 0f || value < record))
            {
                PlayerPrefs.SetFloat("level_record" + mGID, value);
            }
        }
    }

    /// <summary>
    /// The result screen calls it on a record run, then writes the run's total to RecordTime, which
    /// is all of the record that is kept.
    /// </summary>
    public void SaveRecord(RaceRegister register)
    {
    }

    /// <summary>
    /// Races lost here while the result screen counts them (before the first pass).
    /// </summary>
    public int FailTimes
    {
        get
        {
            return PlayerPrefs.GetInt("level_fail" + mGID, 0);
        }
    }

    public void Fail()
    {
        PlayerPrefs.SetInt("level_fail" + mGID, FailTimes + 1);
    }

    /// <summary>
    /// Whether the first-pass skill point of this level was given, by playing it or otherwise.
    /// </summary>
    public bool IsSkillPointObtained
    {
        get
        {
            return PlayerPrefs.GetInt("level_sp_got" + mGID, 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("level_sp_got" + mGID, value ? 1 : 0);
        }
    }

    public bool IsSkillPointObtainedByPlay
    {
        get
        {
            return PlayerPrefs.GetInt("level_sp_by_play" + mGID, 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("level_sp_by_play" + mGID, value ? 1 : 0);
        }
    }
}
