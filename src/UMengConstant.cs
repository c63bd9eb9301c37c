using UnityEngine;

/// <summary>
/// The game's analytics events. A "first" event is sent once per player; its flag is kept in
/// PlayerPrefs.
/// </summary>
public class UMengConstant
{
    public static void OnEvent(string eventId, string label)
    {
        Debug.Log("UMeng event " + eventId + ": " + label);
    }

    private static void CheckFirst(string eventId)
    {
        string key = "UMengFirst_" + eventId;
        if (PlayerPrefs.GetInt(key, 0) == 0)
        {
            PlayerPrefs.SetInt(key, 1);
            OnEvent(eventId, "first");
        }
    }

    public static void CheckFirstIntoAlipay()
    {
        CheckFirst("FirstIntoAlipay");
    }

    public static void CheckFirstIntoWX()
    {
        CheckFirst("FirstIntoWX");
    }
}
