using System;
using UnityEngine;

/// <summary>
/// The player's saved settings and progress, kept in PlayerPrefs under a key equal to each
/// property's name, in the style of PlayerInfoData.
/// </summary>
public class GameSettings
{
    /// <summary>
    /// 1 until the first game has been played; then -1.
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
    /// The garage tutorial's step: 0 level, 1 get a car, 2 upgrade a car, then over; the race
    /// tutorial counts on to 5.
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

    /// <summary>
    /// The chapter page that level select shows, 0 to 8.
    /// </summary>
    public static int IndexLevelPage
    {
        get { return PlayerPrefs.GetInt("IndexLevelPage", 0); }
        set { PlayerPrefs.SetInt("IndexLevelPage", value); }
    }

    /// <summary>
    /// The level last picked on its page.
    /// </summary>
    public static int IndexLevelItem
    {
        get { return PlayerPrefs.GetInt("IndexLevelItem", 0); }
        set { PlayerPrefs.SetInt("IndexLevelItem", value); }
    }

    /// <summary>
    /// The GID of the level passed last.
    /// </summary>
    public static int MaxRaceLevelPassed
    {
        get { return PlayerPrefs.GetInt("MaxRaceLevelPassed", 0); }
        set { PlayerPrefs.SetInt("MaxRaceLevelPassed", value); }
    }

    public static int CountCoin
    {
        get { return PlayerPrefs.GetInt("CountCoin", GameData.VAL_INIT_COIN); }
        set { PlayerPrefs.SetInt("CountCoin", value); }
    }

    public static int CountEXPCoin
    {
        get { return PlayerPrefs.GetInt("CountEXPCoin", 0); }
        set { PlayerPrefs.SetInt("CountEXPCoin", value); }
    }

    public static int CountN2O
    {
        get { return PlayerPrefs.GetInt("CountN2O", GameData.VAL_INIT_N2O); }
        set { PlayerPrefs.SetInt("CountN2O", value); }
    }

    /// <summary>
    /// The avatar sprite is "Avatar_" and this index.
    /// </summary>
    public static int AvatarIndex
    {
        get { return PlayerPrefs.GetInt("AvatarIndex", 1); }
        set { PlayerPrefs.SetInt("AvatarIndex", value); }
    }

    public static string HeroName
    {
        get { return PlayerPrefs.GetString("HeroName", "Player"); }
        set { PlayerPrefs.SetString("HeroName", value); }
    }

    public static string RealName
    {
        get { return PlayerPrefs.GetString("RealName", ""); }
        set { PlayerPrefs.SetString("RealName", value); }
    }

    public static string PhoneNumber
    {
        get { return PlayerPrefs.GetString("PhoneNumber", ""); }
        set { PlayerPrefs.SetString("PhoneNumber", value); }
    }

    /// <summary>
    /// 1 opens the sign-in dialog by itself, -1 does not.
    /// </summary>
    public static int DailyCheckinAutoAlert
    {
        get { return PlayerPrefs.GetInt("DailyCheckinAutoAlert", 1); }
        set { PlayerPrefs.SetInt("DailyCheckinAutoAlert", value); }
    }

    /// <summary>
    /// Sign-ins still to take after the day of the last one (SignInDataTime): 1, until a
    /// sign-in lowers it; the day's dialog opens while it is above 0.
    /// </summary>
    public static int LoginDayCount
    {
        get { return PlayerPrefs.GetInt("LoginDayCount" + SignInDataTime, 1); }
        set { PlayerPrefs.SetInt("LoginDayCount" + SignInDataTime, value); }
    }

    /// <summary>
    /// The day of the last sign-in, as DateTime text.
    /// </summary>
    public static string SignInDataTime
    {
        get { return PlayerPrefs.GetString("SignInDataTime", DateTime.MinValue.ToString()); }
        set { PlayerPrefs.SetString("SignInDataTime", value); }
    }

    /// <summary>
    /// The sign-in slot reached, 0 to 6.
    /// </summary>
    public static int CountSignIn
    {
        get { return PlayerPrefs.GetInt("CountSignIn", 0); }
        set { PlayerPrefs.SetInt("CountSignIn", value); }
    }

    /// <summary>
    /// Days signed in in a row.
    /// </summary>
    public static int CountSigninContinue
    {
        get { return PlayerPrefs.GetInt("CountSigninContinue", 0); }
        set { PlayerPrefs.SetInt("CountSigninContinue", value); }
    }

    /// <summary>
    /// 1 plays music, 0 is silent.
    /// </summary>
    public static int MusicSwitch
    {
        get { return PlayerPrefs.GetInt("MusicSwitch", 1); }
        set { PlayerPrefs.SetInt("MusicSwitch", value); }
    }

    /// <summary>
    /// 1 plays sound effects, 0 is silent.
    /// </summary>
    public static int SoundSwitch
    {
        get { return PlayerPrefs.GetInt("SoundSwitch", 1); }
        set { PlayerPrefs.SetInt("SoundSwitch", value); }
    }

    /// <summary>
    /// 0 steers by tilting (gravity), 1 by touch.
    /// </summary>
    public static int ControlWay
    {
        get { return PlayerPrefs.GetInt("ControlWay", 0); }
        set { PlayerPrefs.SetInt("ControlWay", value); }
    }

    /// <summary>
    /// 0 the near view, 1 the far view.
    /// </summary>
    public static int DriveView
    {
        get { return PlayerPrefs.GetInt("DriveView", 0); }
        set { PlayerPrefs.SetInt("DriveView", value); }
    }

    /// <summary>
    /// 1 once the player was asked for name, real name and phone.
    /// </summary>
    public static int HasPopup
    {
        get { return PlayerPrefs.GetInt("HasPopup", 0); }
        set { PlayerPrefs.SetInt("HasPopup", value); }
    }

    /// <summary>
    /// 1 once the player has rated the game.
    /// </summary>
    public static int IsRated
    {
        get { return PlayerPrefs.GetInt("IsRated", 0); }
        set { PlayerPrefs.SetInt("IsRated", value); }
    }

    /// <summary>
    /// The head shown for the player in a race: the avatar's index.
    /// </summary>
    public static int HeroHead
    {
        get { return AvatarIndex; }
    }

    /// <summary>
    /// True once the phone was seen to report a tilt, so gravity control can be offered.
    /// </summary>
    public static bool GravitySensorEnable
    {
        get { return PlayerPrefs.GetInt("GravitySensorEnable", 0) == 1; }
        set { PlayerPrefs.SetInt("GravitySensorEnable", value ? 1 : 0); }
    }

    /// <summary>
    /// The settings live in PlayerPrefs, which is read before the first scene.
    /// </summary>
    public static bool isLoaded
    {
        get { return true; }
    }

    public static void AddCountCoin(int count)
    {
        CountCoin += count;
    }

    public static void AddCountEXPCoin(int count)
    {
        CountEXPCoin += count;
    }

    public static void AddCountN2O(int count)
    {
        CountN2O += count;
    }

    /// <summary>
    /// Takes count coins; a purse that holds fewer refuses, takes nothing and returns false.
    /// </summary>
    public static bool SubCountCoin(int count)
    {
        if (CountCoin < count)
        {
            return false;
        }
        CountCoin -= count;
        return true;
    }

    public static bool SubCountEXPCoin(int count)
    {
        if (CountEXPCoin < count)
        {
            return false;
        }
        CountEXPCoin -= count;
        return true;
    }
}
