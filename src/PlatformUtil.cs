using UnityEngine;

/// <summary>
/// The game's side of the device bridge. The members the game uses go to the Java class
/// PlatformUtil through AndroidJavaClass, under the same names; the others answer as a phone
/// without that service would: empty text, false, 0, nothing done.
/// </summary>
public class PlatformUtil : PlatformInterface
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

    public string Sys_GetModel()
    {
        return string.Empty;
    }

    public string Sys_GetVersionName()
    {
        return string.Empty;
    }

    public string Sys_GetIMSI()
    {
        return string.Empty;
    }

    public string Sys_GetIMEI()
    {
        return string.Empty;
    }

    public string Sys_GetMAC()
    {
        return string.Empty;
    }

    public string Sys_GetGSM()
    {
        return string.Empty;
    }

    public void Sys_CopyText(string text)
    {
    }

    public void Sys_CallPhone(string number)
    {
    }

    public void Sys_ShowTextEditor(int maxLength)
    {
    }

    public void Sys_Comment()
    {
    }

    public void Sys_Vibrate(int ms)
    {
    }

    /// <summary>
    /// Milliseconds since the game started.
    /// </summary>
    public long Sys_ElapsedRealTime()
    {
        return (long)(Time.realtimeSinceStartup * 1000f);
    }

    public bool Sys_CheckAppInstalled(string packageName)
    {
        return false;
    }

    public string Sys_GetSign()
    {
        return string.Empty;
    }

    public void Push_SetUserName(string name)
    {
    }

    public void Push_SetArchiveIndex(int index)
    {
    }

    public void Push_SetNeedPush(bool needPush)
    {
    }

    public void Push_SetSigninType(string type)
    {
    }

    public void Push_SetSigninCount(int count)
    {
    }

    public void Push_Signin()
    {
    }

    public bool Push_LaunchedFromPush()
    {
        return false;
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

    public void Pay_Order(string arg1, string arg2 = "", string arg3 = "", string arg4 = "")
    {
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

    public string Pay_GetUMengMainChannelID()
    {
        return string.Empty;
    }

    public string Pay_GetUMengChannelID()
    {
        return string.Empty;
    }

    public void Pay_Log(string tag, string msg)
    {
    }

    public bool Pay_PostLog()
    {
        return false;
    }

    public void Pay_RestorePurchases()
    {
    }

    public string Pay_GetWMChannelID()
    {
        return mJavaClass.CallStatic<string>("Pay_GetWMChannelID");
    }

    public void Pay_OnGamePause()
    {
    }

    public string Pay_GetMissOrder()
    {
        return string.Empty;
    }

    public string Pay_GetProductInfo()
    {
        return string.Empty;
    }

    public void MM_OnEvent(string eventId, string label)
    {
    }

    public void UMeng_OnEvent(string eventId, string label)
    {
        mJavaClass.CallStatic("UMeng_OnEvent", eventId, label);
    }

    public void UMeng_ShowFeedBack()
    {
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

    public void UMeng_Pay(double money, double coin, int source)
    {
    }

    public void UMeng_Pay(double money, string item, int number, double price, int source)
    {
    }

    public void UMeng_Buy(string item, int number, double price)
    {
    }

    public void UMeng_Use(string item, int number, double price)
    {
    }

    public void UMeng_Bonus(string item, int num, double price, int trigger)
    {
    }

    public void UMeng_FlushData()
    {
    }

    public string UMeng_GetConfigParams(string key)
    {
        return string.Empty;
    }

    public void UMeng_SetPlayerLevel(int level)
    {
        mJavaClass.CallStatic("UMeng_SetPlayerLevel", level);
    }

    public void QX_ShowInterstitial()
    {
    }

    public void QX_ShowInterstitial(string page)
    {
        mJavaClass.CallStatic("QX_ShowInterstitial", page);
    }

    public void QX_ShowBanner()
    {
    }

    public bool QX_HasBanner()
    {
        return false;
    }

    public void QX_HideBanner()
    {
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

    public bool QX_HasMore()
    {
        return false;
    }

    public void QX_ShowMore()
    {
    }

    public bool QX_HasNative()
    {
        return false;
    }

    public void QX_ShowNative()
    {
    }

    public void QX_HideNative()
    {
    }

    public void QX_ShowInterstitialGift()
    {
    }

    public bool QX_HasInterstitialGift()
    {
        return false;
    }
}
