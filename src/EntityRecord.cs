/// <summary>
/// Holds one record with no logic; every field except name is a nullable int, so readers must be
/// ready for null.
/// </summary>
public class EntityRecord {
    public int? id { get; set; }
    public int? uid { get; set; }
    public string name { get; set; }
    public int? icon { get; set; }
    public int? skill { get; set; }
    public int? levelId { get; set; }
    public int? cid { get; set; }
    public int? t { get; set; }
    public int? n2o { get; set; }
    public int? crash { get; set; }
}
