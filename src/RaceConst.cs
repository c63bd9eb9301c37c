/// <summary>
/// Constants of the race.
/// </summary>
public class RaceConst
{
    /// <summary>
    /// The way a track is raced: as its stage runs, or the other way round.
    /// </summary>
    public enum RoadDirection
    {
        Forward,
        Reverse,
    }

    /// <summary>
    /// Turns a car's carSpeedKM into the km/h the tables compare it with (the traffic's knock-up
    /// speeds). The cars report km/h already.
    /// </summary>
    public const float GLOBAL_SPEED_RATIO_DIV = 1f;

    /// <summary>
    /// Set once the tutorial's guide of that level is done: picking nitro (11), using nitro (12),
    /// advanced turning (23).
    /// </summary>
    public static bool GuideFinished_LEVEL_11;
    public static bool GuideFinished_LEVEL_12;
    public static bool GuideFinished_LEVEL_23;
}
