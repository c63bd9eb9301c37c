// Stand-in for the ad SDK's Java class com.sdkcalltorraria.UnityCallTorraRia (ads and the level
// and goods logs): it shows nothing, reports every video as watched to its end with
// UnitySendMessage(handleName, "handleResult", "1"), and records the rest.
using UnityEngine;

public sealed class UnityCallTorraRia : AndroidJavaStandIn
{
    public const string ClassName = "com.sdkcalltorraria.UnityCallTorraRia";
    internal static readonly UnityCallTorraRia Instance = new UnityCallTorraRia();

    private string mHandleName;

    public override object CallStatic(string methodName, object[] args)
    {
        Phone.Record(methodName, args);
        switch (methodName)
        {
            case "setHandleName":
                mHandleName = (string)args[1];
                break;
            case "showVideo":
                UnityPlayer.UnitySendMessage(mHandleName, "handleResult", "1");
                break;
            case "init":
            case "showBanner":
            case "closeBannerAd":
            case "showFullAd":
            case "MoreGame":
            case "showExitDialog":
            case "toast":
            case "startGameLevels":
            case "endGameLevels":
            case "consumeGoods":
            case "buyGoods":
            case "homePage":
                break;
            default:
                Debug.LogError("java.lang.NoSuchMethodError: " + methodName);
                break;
        }
        return null;
    }
}
