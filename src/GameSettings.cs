using UnityEngine;

/// <summary>
/// The player's saved settings and progress, kept in PlayerPrefs under a key equal to each
/// property's name, in the style of PlayerInfoData.
/// </summary>
public class GameSettings
{
    /// <summary>
    /// 1 until the first game has been played.
    /// </summary>
    public static int IsFirstGame
    {
        get { return PlayerPrefs.GetInt("IsFirstGame", 1); }
        set { PlayerPrefs.SetInt("IsFirstGame", value); }
    }

    /// <summary>
    /// 0 pays by SMS, 1 through the third-party pay plugin.
    /// </summary>
    public static int PayWay
    {
        get { return PlayerPrefs.GetInt("PayWay", 0); }
        set { PlayerPrefs.SetInt("PayWay", value); }
    }

    /// <summary>
    /// The garage tutorial's step: 0 level, 1 get a car, 2 upgrade a car, then over.
    /// </summary>
    public static int TutorialId
    {
        get { return PlayerPrefs.GetInt("TutorialId", 0); }
        set { PlayerPrefs.SetInt("TutorialId", value); }
    }

    public static int TutorialGetCarId
    {
        get { return PlayerPrefs.GetInt("TutorialGetCarId", 0); }
        set { PlayerPrefs.SetInt("TutorialGetCarId", value); }
    }

    public static int TutorialUpgradeCarId
    {
        get { return PlayerPrefs.GetInt("TutorialUpgradeCarId", 0); }
        set { PlayerPrefs.SetInt("TutorialUpgradeCarId", value); }
    }
}
