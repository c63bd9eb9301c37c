/// <summary>
/// Static access to saved player progress, each property reading and writing one integer key in
/// Unity PlayerPrefs so values persist between sessions. A getter returns its given default when
/// the key has never been saved. A static jagged array of PlayerInfo sits alongside the counters.
/// </summary>
public class PlayerInfoData
{
    /// <summary>
    /// readonly fixes only the outer array reference, so elements can still be replaced; the single
    /// inner array is empty, so datas[0].Length is 0.
    /// </summary>
    public static readonly PlayerInfo[][] datas = {
        new PlayerInfo[]{
            }
    };

    public static int PlayerLevel
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("PlayerLevel", 0);
        }
        set
        {
            // SetInt changes the value in memory at once; Unity writes PlayerPrefs to disk on a
            // normal quit or on PlayerPrefs.Save.
            UnityEngine.PlayerPrefs.SetInt("PlayerLevel", value);
        }
    }

    public static int AllVideoTimes
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("AllVideoTimes", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("AllVideoTimes", value);
        }
    }

    public static int IsFreeChallenge
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("IsFreeChallenge", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("IsFreeChallenge", value);
        }
    }

    /// <summary>
    /// Unlike the other keys here, this defaults to 1, so a fresh install reads IsFreeTime as 1
    /// before anything is saved.
    /// </summary>
    public static int IsFreeTime
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("IsFreeTime", 1);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("IsFreeTime", value);
        }
    }

    //第几天到第几天之间总共失败的次数
    public static int FailTimes
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("FailTimes", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("FailTimes", value);
        }
    }


    //第几天到第几天之间总共成功的次数
    public static int WinTimes
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("WinTimes", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("WinTimes", value);
        }
    }

    /// <summary>
    /// The three ShowGiftTime keys are separate entries, each defaulting to 0 on its own.
    /// </summary>
    public static int ShowGiftTime_1
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("ShowGiftTime_1", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("ShowGiftTime_1", value);
        }
    }

    public static int ShowGiftTime_2
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("ShowGiftTime_2", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("ShowGiftTime_2", value);
        }
    }

    public static int ShowGiftTime_3
    {
        get
        {
            return UnityEngine.PlayerPrefs.GetInt("ShowGiftTime_3", 0);
        }
        set
        {
            UnityEngine.PlayerPrefs.SetInt("ShowGiftTime_3", value);
        }
    }
}
