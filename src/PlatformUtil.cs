using UnityEngine;

/// <summary>
/// The game's side of the device bridge. The members the game uses go to the Java class
/// PlatformUtil through AndroidJavaClass, under the same names.
/// </summary>
public class PlatformUtil
{
    private const string JavaClassName = "com.game.bridge.PlatformUtil";

    private static PlatformUtil mInstance;

    private AndroidJavaClass mJavaClass;

    /// <summary>
    /// Made on first use, once per run.
    /// </summary>
    public static PlatformUtil Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PlatformUtil();
            }
            return mInstance;
        }
    }

    private PlatformUtil()
    {
        mJavaClass = new AndroidJavaClass(JavaClassName);
    }

    /// <summary>
    /// The more-games button shows only when the pay channel has a more-games page.
    /// </summary>
    public static bool NeedShowMoreGames()
    {
        return Instance.Pay_getSettingMoreGames();
    }

    public static void ShowMoreGames()
    {
        Instance.Pay_ShowMoreGames();
    }

    /// <summary>
    /// Leaves the game through the pay channel's own exit; the game quits itself when the channel
    /// has none.
    /// </summary>
    public static void ExitExtra()
    {
        if (!Instance.Pay_Exit())
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// The pay plugins built in, one flag each (for example 0x80, 256, 512, 1024, 0x1000).
    /// </summary>
    public int Pay_GetPluginID()
    {
        return mJavaClass.CallStatic<int>("Pay_GetPluginID");
    }

    /// <summary>
    /// The plugin that takes the next order; 0 is SMS.
    /// </summary>
    public int Pay_GetActivePluginID()
    {
        return mJavaClass.CallStatic<int>("Pay_GetActivePluginID");
    }

    public bool Pay_SetActivePlugin(int id)
    {
        return mJavaClass.CallStatic<bool>("Pay_SetActivePlugin", id);
    }

    public bool Pay_getSettingMoreGames()
    {
        return mJavaClass.CallStatic<bool>("Pay_getSettingMoreGames");
    }

    public void Pay_ShowMoreGames()
    {
        mJavaClass.CallStatic("Pay_ShowMoreGames");
    }

    public bool Pay_getSettingSDKExit()
    {
        return mJavaClass.CallStatic<bool>("Pay_getSettingSDKExit");
    }

    /// <summary>
    /// True when the pay channel takes over the exit.
    /// </summary>
    public bool Pay_Exit()
    {
        return mJavaClass.CallStatic<bool>("Pay_Exit");
    }

    public string Pay_GetWMChannelID()
    {
        return mJavaClass.CallStatic<string>("Pay_GetWMChannelID");
    }

    public void UMeng_OnEvent(string eventId, string label)
    {
        mJavaClass.CallStatic("UMeng_OnEvent", eventId, label);
    }

    public void UMeng_StartLevel(string level)
    {
        mJavaClass.CallStatic("UMeng_StartLevel", level);
    }

    public void UMeng_FailLevel(string level)
    {
        mJavaClass.CallStatic("UMeng_FailLevel", level);
    }

    public void UMeng_FinishLevel(string level)
    {
        mJavaClass.CallStatic("UMeng_FinishLevel", level);
    }

    public void UMeng_SetPlayerLevel(int level)
    {
        mJavaClass.CallStatic("UMeng_SetPlayerLevel", level);
    }

    public void QX_ShowInterstitial(string page)
    {
        mJavaClass.CallStatic("QX_ShowInterstitial", page);
    }

    /// <summary>
    /// The video's end comes back as the message OnVideoClosed("true") on the main menu.
    /// </summary>
    public bool QX_HasVideo()
    {
        return mJavaClass.CallStatic<bool>("QX_HasVideo");
    }

    public void QX_ShowVideo()
    {
        mJavaClass.CallStatic("QX_ShowVideo");
    }
}
