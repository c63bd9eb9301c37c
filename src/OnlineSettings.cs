using UnityEngine;

/// <summary>
/// The client's settings: the server's address, and the properties the server gave the player
/// (OL_USERID, the user's id on the server; OL_BLACK, 1 for a black-listed user), kept in
/// PlayerPrefs.
/// </summary>
public class OnlineSettings
{
    /// <summary>
    /// The server, as http://HOST:PORT/; the host or a test sets it to the server it started.
    /// Null while no server is set, and every request then fails.
    /// </summary>
    public static string ServerAddress { get; set; }

    /// <summary>
    /// Null while the server never gave the property.
    /// </summary>
    public static int? GetIntProperty(string key)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return null;
        }
        return PlayerPrefs.GetInt(key, 0);
    }

    public static void SetIntProperty(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// A black-listed user gets no online buttons.
    /// </summary>
    public static bool IsBlackUser()
    {
        return GetIntProperty("OL_BLACK") == 1;
    }
}
