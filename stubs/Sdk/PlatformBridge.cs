// Stand-in for the game's Java bridge class com.game.bridge.PlatformUtil, the Android side of
// PlatformInterface, as on a phone with no third-party pay app and no pay-channel SDK: no pay
// plugins, SMS (plugin 0) active, no SDK exit or more-games page, no interstitial-network video
// loaded. Analytics calls are recorded.
using UnityEngine;

public sealed class PlatformBridge : AndroidJavaStandIn
{
    public const string ClassName = "com.game.bridge.PlatformUtil";
    internal static readonly PlatformBridge Instance = new PlatformBridge();

    /// <summary>The pay plugins built in, one flag each; none here.</summary>
    private const int PluginIds = 0;
    private int mActivePluginId;

    public override object CallStatic(string methodName, object[] args)
    {
        Phone.Record(methodName, args);
        switch (methodName)
        {
            case "Pay_GetPluginID":
                return PluginIds;
            case "Pay_GetActivePluginID":
                return mActivePluginId;
            case "Pay_SetActivePlugin":
                // Only SMS or a plugin that is built in can be made active.
                int id = (int)args[0];
                if (id != 0 && (PluginIds & id) == 0) return false;
                mActivePluginId = id;
                return true;
            case "Pay_GetWMChannelID":
                return "000000";
            case "Pay_getSettingMoreGames":
            case "Pay_getSettingSDKExit":
            case "Pay_Exit":
            case "QX_HasVideo":
                return false;
            case "Pay_ShowMoreGames":
            case "QX_ShowInterstitial":
            case "QX_ShowVideo":
            case "UMeng_OnEvent":
            case "UMeng_StartLevel":
            case "UMeng_FinishLevel":
            case "UMeng_FailLevel":
            case "UMeng_SetPlayerLevel":
                return null;
            default:
                Debug.LogError("java.lang.NoSuchMethodError: " + methodName);
                return null;
        }
    }
}
