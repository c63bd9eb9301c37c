using UnityEngine;

/// <summary>
/// The game's analytics events, sent through the device bridge (PlatformUtil). A "first" event is
/// sent once per player; its flag is kept in PlayerPrefs.
/// </summary>
public class UMengConstant
{
    public static void OnEvent(string eventId, string label)
    {
        Debug.Log("UMeng event " + eventId + ": " + label);
        PlatformUtil.Instance.UMeng_OnEvent(eventId, label);
    }

    /// <summary>
    /// Sends the event with its label the first time the key is seen, never again.
    /// </summary>
    private static void CheckFirst(string key, string eventId, string label)
    {
        key = "UMengFirst_" + key;
        if (PlayerPrefs.GetInt(key, 0) == 0)
        {
            PlayerPrefs.SetInt(key, 1);
            OnEvent(eventId, label);
        }
    }

    private static void CheckFirst(string eventId)
    {
        CheckFirst(eventId, eventId, "first");
    }

    public static void CheckFirstIntoAlipay()
    {
        CheckFirst("FirstIntoAlipay");
    }

    public static void CheckFirstIntoWX()
    {
        CheckFirst("FirstIntoWX");
    }

    public static void CheckFirstIntoLoading()
    {
        CheckFirst("FirstIntoLoading");
    }

    public static void CheckFirstClickStart()
    {
        CheckFirst("FirstClickStart");
    }

    public static void CheckFirstClickLoading()
    {
        CheckFirst("FirstClickLoading");
    }

    public static void CheckFirstMainView()
    {
        CheckFirst("FirstMainView");
    }

    public static void CheckFirstVisitMainView()
    {
        CheckFirst("FirstVisitMainView");
    }

    public static void CheckFirstPersonalView()
    {
        CheckFirst("FirstPersonalView");
    }

    public static void CheckFirstRankView()
    {
        CheckFirst("FirstRankView");
    }

    public static void CheckFirstHelpView()
    {
        CheckFirst("FirstHelpView");
    }

    public static void CheckFirstLevelView()
    {
        CheckFirst("FirstLevelView");
    }

    public static void CheckFirstClickLevel()
    {
        CheckFirst("FirstClickLevel");
    }

    public static void CheckFirstGarageView()
    {
        CheckFirst("FirstGarageView");
    }

    public static void CheckFirstClickCar()
    {
        CheckFirst("FirstClickCar");
    }

    public static void CheckFirstIntoCar()
    {
        CheckFirst("FirstIntoCar");
    }

    public static void CheckFirstSettingView()
    {
        CheckFirst("FirstSettingView");
    }

    /// <summary>
    /// The first race ended on the level, whatever its result: "Pass" "GID_FirstEnd".
    /// </summary>
    public static void CheckFirstEndRace(int gid)
    {
        CheckFirst("FirstEnd" + gid, "Pass", gid + "_FirstEnd");
    }

    /// <summary>
    /// The first start of the level: "Pass" "GID_FirstPlay".
    /// </summary>
    public static void CheckPassEventFirstPlay(int gid)
    {
        CheckFirst("FirstPlay" + gid, "Pass", gid + "_FirstPlay");
    }

    /// <summary>
    /// The first pass of the level, labelled with the fail-count band before it ("00" to "05",
    /// "10" or "20"): "Pass" "GID_FirstPass_03".
    /// </summary>
    public static void CheckPassEventFirstPass(int gid, string failTimesTag)
    {
        CheckFirst("FirstPass" + gid, "Pass", gid + "_FirstPass_" + failTimesTag);
    }

    /// <summary>
    /// The level's name is "Level-" and its id.
    /// </summary>
    public static void StartLevel(string level)
    {
        PlatformUtil.Instance.UMeng_StartLevel(level);
    }

    public static void FinishLevel(string level)
    {
        PlatformUtil.Instance.UMeng_FinishLevel(level);
    }

    public static void FailLevel(string level)
    {
        PlatformUtil.Instance.UMeng_FailLevel(level);
    }

    /// <summary>
    /// The race is paused: the start of a "Pause" span that Resume ends.
    /// </summary>
    public static void Pause()
    {
        OnEvent("Pause", "Begin");
    }

    public static void Resume()
    {
        OnEvent("Pause", "End");
    }

    /// <summary>
    /// The player's level is the rank (archive) id.
    /// </summary>
    public static void SetPlayerLevel(int level)
    {
        PlatformUtil.Instance.UMeng_SetPlayerLevel(level);
    }

    /// <summary>
    /// Minimum and average frame rates as whole numbers of two digits at least, for example 24.6
    /// and 31.2 give "24-31".
    /// </summary>
    public static string FormatFPS(float minimumFPS, float averageFPS)
    {
        return string.Format("{0:D2}-{1:D2}", (int)minimumFPS, (int)averageFPS);
    }
}
