using System;
using UnityEngine;

/// <summary>
/// Game-wide constants: the screen ratios against the design size of the UI, and the trial's
/// deadline.
/// </summary>
public class Constant
{
    public delegate void VoidStringDelegate(string msg);

    /// <summary>
    /// A server call's answer: the request sent, the server's response, and 0 or the error.
    /// </summary>
    public delegate void VoidObjectDelegate(object request, object response, int error);

    /// <summary>
    /// The size the UI was laid out for; widgets are scaled from it to the real screen.
    /// </summary>
    public const float DESIGN_WIDTH = 960f;
    public const float DESIGN_HEIGHT = 640f;

    public static float ratioWidth
    {
        get { return Screen.width / DESIGN_WIDTH; }
    }

    public static float ratioHeight
    {
        get { return Screen.height / DESIGN_HEIGHT; }
    }

    /// <summary>
    /// One ratio for both axes, so scaled widgets keep their proportions.
    /// </summary>
    public static float ratioChanged
    {
        get { return Mathf.Min(ratioWidth, ratioHeight); }
    }

    /// <summary>
    /// The scene the loading screen loads: the track of the race being started
    /// (RaceGhostManager.StartNornalLevel).
    /// </summary>
    public static string SceneName2Load;

    /// <summary>
    /// The trial ends on this day.
    /// </summary>
    private static readonly DateTime DEAD_TIME = new DateTime(2026, 8, 1);

    /// <summary>
    /// True once the trial's deadline has come.
    /// </summary>
    public static bool IsDeadTime()
    {
        return DateTime.Now >= DEAD_TIME;
    }
}
