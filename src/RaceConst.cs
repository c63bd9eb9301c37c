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
}
