using UnityEngine;

/// <summary>
/// One award-rank match: its track, direction and laps. All numeric fields are nullable, so an
/// unset value stays null rather than reading as 0. The player's best time in each match is kept
/// in PlayerPrefs by match id.
/// </summary>
public class EntityAwardRank {
    public int? matchId { get; set; }
    public string name { get; set; }
    /// <summary>
    /// The track's id, 0 to TrackInfoData._ID_MAX - 1.
    /// </summary>
    public int? trackId { get; set; }
    /// <summary>
    /// 0 runs the track forward, any other value in reverse.
    /// </summary>
    public int? trackDir { get; set; }
    public int? trackLap { get; set; }

    /// <summary>
    /// The first stage of TrackInfoData on the match's track.
    /// </summary>
    public TrackInfo GetTrackInfo()
    {
        foreach (TrackInfo info in TrackInfoData.datas)
        {
            if (info.Id == trackId.Value)
            {
                return info;
            }
        }
        return null;
    }

    public string GetRoadName()
    {
        return GetTrackInfo().TrackName;
    }

    /// <summary>
    /// The player's best time in the match in seconds, 0 for none.
    /// </summary>
    public static float GetUserRecode(int matchId)
    {
        return PlayerPrefs.GetFloat("award_recode" + matchId, 0f);
    }
}
