/// <summary>
/// What a race is run with, as RaceConfig builds it and RaceManager.levelConfig keeps it: the
/// level, its laps and direction, the player, and for an award-rank match the match and its AI.
/// </summary>
public class LevelConfig
{
    /// <summary>
    /// The level raced.
    /// </summary>
    public LevelInfo info;
    /// <summary>
    /// Laps to race.
    /// </summary>
    public int circles;
    public RaceConst.RoadDirection direction;
    /// <summary>
    /// The player's racer.
    /// </summary>
    public VehicleInfo hero;
    /// <summary>
    /// The award-rank match raced, null for a level of the map.
    /// </summary>
    public EntityAwardRank match;
    /// <summary>
    /// The AI of the award-rank match, null for a level of the map (its AI are AIInfoManager's).
    /// </summary>
    public ResponseAIInfoQuery matchAI;

    public LevelConfig(LevelInfo info, VehicleInfo hero)
    {
        this.info = info;
        this.circles = info.RoundAmount;
        this.direction = info.IsReverse ? RaceConst.RoadDirection.Reverse : RaceConst.RoadDirection.Forward;
        this.hero = hero;
    }

    public bool IsRacingReverse()
    {
        return direction == RaceConst.RoadDirection.Reverse;
    }
}
