using UnityEngine;

/// <summary>
/// The race. For now it holds what the loading screen reads before the race scene opens: the
/// race's configuration and whether it is raced normally.
/// </summary>
public class RaceManager : MonoBehaviour
{
    /// <summary>
    /// The configuration of the race being started or run (RaceGhostManager.StartNornalLevel).
    /// </summary>
    public static LevelConfig levelConfig;

    /// <summary>
    /// True for a race the player drives (RaceGhostManager.StartNornalLevel); an award-rank race
    /// that is not normal shows no card on the loading screen and opens at once (LoadingView).
    /// </summary>
    public static bool IsNormal = true;
}
