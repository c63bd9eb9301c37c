/// <summary>
/// Carries one award result with no logic; numeric fields are nullable ints and isUser is a
/// nullable bool, so each may be unset.
/// </summary>
public class EntityAwardRankResult {
    public string userName { get; set; }
    public int? matchNo { get; set; }
    public int? matchTime { get; set; }
    public int? awardType { get; set; }
    public string award { get; set; }
    public int? awardGid { get; set; }
    public int? awardNum { get; set; }
    public bool? isUser { get; set; }
}
