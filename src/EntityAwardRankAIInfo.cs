/// <summary>
/// One AI opponent of an award-rank match. All numeric fields are nullable, so an unset value
/// stays null rather than reading as 0.
/// </summary>
public class EntityAwardRankAIInfo {
    public string aiName { get; set; }
    /// <summary>
    /// The avatar's number, shown as the sprite "Avatar_" + aiIcon.
    /// </summary>
    public int? aiIcon { get; set; }
    public int? skillPoint { get; set; }
    /// <summary>
    /// The car's GID in CarInfoData.
    /// </summary>
    public int? carId { get; set; }
}
