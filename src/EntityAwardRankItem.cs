/// <summary>
/// Holds one ranking entry with no logic; every numeric field is a nullable int, so an unset value
/// reads as null, not zero.
/// </summary>
public class EntityAwardRankItem {
    public int? userId { get; set; }
    public string userName { get; set; }
    public int? userIcon { get; set; }
    public int? skillPoint { get; set; }
    public int? carId { get; set; }
    public int? matchTime { get; set; }
    public int? n2oCount { get; set; }
    public int? crashCount { get; set; }
    public string replayFile { get; set; }
    public int? replaySize { get; set; }

}
