// Stand-in for the GMGSDK ad and event SDK: ShowAdAndVideo plays nothing and reports the video
// watched to its end on the next frame, through the SDK's own object "GMGSDK" as its Java side
// would with UnitySendMessage; stream and FB events are recorded.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>What a video rewards; (PushType)0 is Money.</summary>
public enum PushType
{
    Money = 0,
}

/// <summary>How a video ended; (AdPlayResultCode)7 is a video played to its end.</summary>
public enum AdPlayResultCode
{
    ADPLAYRESULTCODE_ADFINISHPLAY = 7,
}

public static class GMGSDK
{
    private const string ObjectName = "GMGSDK";
    private static GMGSDKListener mListener;

    public static void ShowAdAndVideo(int placement, Action<bool, PushType, AdPlayResultCode, int> callback)
    {
        Phone.Record("ShowAdAndVideo", new object[] { placement });
        if (mListener == null)
        {
            GameObject go = new GameObject(ObjectName);
            UnityEngine.Object.DontDestroyOnLoad(go);
            mListener = go.AddComponent<GMGSDKListener>();
        }
        mListener.Waiting.Enqueue(callback);
        UnityPlayer.UnitySendMessage(ObjectName, "OnVideoFinished", placement.ToString());
    }

    public static void SendStreamEvent(string eventName, Dictionary<string, string> parameters, bool immediately)
    {
        Phone.Record("SendStreamEvent", new object[] { eventName });
    }

    public static void sendFBEvent(string eventName)
    {
        Phone.Record("sendFBEvent", new object[] { eventName });
    }
}

/// <summary>The SDK's object: answers each shown video, in order, as watched to its end.</summary>
internal sealed class GMGSDKListener : MonoBehaviour
{
    internal readonly Queue<Action<bool, PushType, AdPlayResultCode, int>> Waiting = new Queue<Action<bool, PushType, AdPlayResultCode, int>>();

    private void OnVideoFinished(string placement)
    {
        Action<bool, PushType, AdPlayResultCode, int> callback = Waiting.Dequeue();
        if (callback != null) callback(true, PushType.Money, AdPlayResultCode.ADPLAYRESULTCODE_ADFINISHPLAY, 0);
    }
}
