using System.Collections.Generic;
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
    /// The match's runs as the server ranks them, fastest first.
    /// </summary>
    public List<EntityAwardRankItem> awardList { get; set; }

    /// <summary>
    /// Takes the award list the server sent last.
    /// </summary>
    public void RefershAwardList(List<EntityAwardRankItem> list)
    {
        awardList = list;
    }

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

    public static void SetUserRecode(int matchId, float time)
    {
        PlayerPrefs.SetFloat("award_recode" + matchId, time);
    }

    /// <summary>
    /// The car, N2O and crash counts of the player's best run in the match.
    /// </summary>
    public static void SetUserCarGid(int matchId, int carGid)
    {
        PlayerPrefs.SetInt("award_car" + matchId, carGid);
    }

    public static void SetUserN2oCount(int matchId, int count)
    {
        PlayerPrefs.SetInt("award_n2o" + matchId, count);
    }

    public static void SetUserCrashCount(int matchId, int count)
    {
        PlayerPrefs.SetInt("award_crash" + matchId, count);
    }
}
