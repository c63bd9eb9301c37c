using UnityEngine;

/// <summary>
/// The base of the race screen: whether the race is paused by the player, and how long the races
/// since the last result were steered by tilt and by the screen's buttons.
/// </summary>
public class RaceUIBase : MonoBehaviour
{
    /// <summary>
    /// Seconds raced with tilt steering and with the steer buttons (the result clears them).
    /// </summary>
    public static float sensorModeTime;
    public static float screenModeTime;

    private bool mIsPause;

    /// <summary>
    /// True while the player's pause is open.
    /// </summary>
    public bool IsPause
    {
        get { return mIsPause; }
    }

    public void SetIsPause(bool pause)
    {
        mIsPause = pause;
    }

    /// <summary>
    /// Counts a step of racing to the steering in use.
    /// </summary>
    protected void CountControlTime(float deltaTime)
    {
        if (GameSettings.ControlWay == 0)
        {
            sensorModeTime += deltaTime;
        }
        else
        {
            screenModeTime += deltaTime;
        }
    }
}
