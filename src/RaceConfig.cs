/// <summary>
/// Builds the configuration of a race from the level about to be raced.
/// </summary>
public class RaceConfig
{
    /// <summary>
    /// A level of the map: its laps and direction.
    /// </summary>
    public static LevelConfig GetLevelConfig(LevelInfo info, VehicleInfo hero)
    {
        return new LevelConfig(info, hero);
    }

    /// <summary>
    /// An award-rank match: the level PanMainController built from the match (its laps and
    /// direction), with the match and its AI.
    /// </summary>
    public static LevelConfig GetLevelConfig(LevelInfoMatch info, VehicleInfo hero, ResponseAIInfoQuery matchAI, EntityAwardRank match)
    {
        LevelConfig config = new LevelConfig(info, hero);
        config.match = match;
        config.matchAI = matchAI;
        return config;
    }
}
