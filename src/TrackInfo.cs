/// <summary>
/// One stage of a track, as TrackInfoData builds it: the track (Id, GID, name, scene and map),
/// its length, and the stage's twelve marks along the road (distance and lanes) and five more
/// distances.
/// </summary>
public class TrackInfo
{
    private int mStageId;
    private int mTrackId;
    private int mGID;
    private int mNameStringId;
    private string mSceneName;
    private string mTrackPic;
    private int mLength;
    private int mKind;
    private int[] mMarkDistances;
    private string[] mMarkLanes;
    private int[] mDistances;

    public TrackInfo(int stageId, int trackId, int gid, int nameStringId, string sceneName, string trackPic, int length, int kind,
        int d1, string l1, int d2, string l2, int d3, string l3, int d4, string l4, int d5, string l5, int d6, string l6,
        int d7, string l7, int d8, string l8, int d9, string l9, int d10, string l10, int d11, string l11, int d12, string l12,
        int e1, int e2, int e3, int e4, int e5)
    {
        this.mStageId = stageId;
        this.mTrackId = trackId;
        this.mGID = gid;
        this.mNameStringId = nameStringId;
        this.mSceneName = sceneName;
        this.mTrackPic = trackPic;
        this.mLength = length;
        this.mKind = kind;
        this.mMarkDistances = new int[] { d1, d2, d3, d4, d5, d6, d7, d8, d9, d10, d11, d12 };
        this.mMarkLanes = new string[] { l1, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12 };
        this.mDistances = new int[] { e1, e2, e3, e4, e5 };
    }

    /// <summary>
    /// The track's id, 0 to TrackInfoData._ID_MAX - 1.
    /// </summary>
    public int Id { get { return mTrackId; } }
    public int GID { get { return mGID; } }
    public string TrackName { get { return i18n.GetString(mNameStringId); } }
    /// <summary>
    /// The Unity scene of the track.
    /// </summary>
    public string SceneName { get { return mSceneName; } }
    public string TrackPic { get { return mTrackPic; } }
    public int Length { get { return mLength; } }
    /// <summary>
    /// The stage's twelve marks: metres along the stage (0 for none) and the lanes there ("LMR").
    /// The race lays its nitro pickups on them.
    /// </summary>
    public int[] MarkDistances { get { return mMarkDistances; } }
    public string[] MarkLanes { get { return mMarkLanes; } }
    /// <summary>
    /// The stage's five more distances (0 for none), its checkpoints.
    /// </summary>
    public int[] Distances { get { return mDistances; } }
}
