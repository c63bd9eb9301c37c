/// <summary>
/// The player as the server keeps it (the fields of EntityUserInfo that the game holds); a null
/// id makes a new user.
/// </summary>
public class RequestUserUpdate
{
    public int? id { get; set; }
    public string name { get; set; }
    public int? icon { get; set; }
    public int? skill { get; set; }
    public int? star { get; set; }
    public int? exam { get; set; }
    public int? car { get; set; }
    public int? coin { get; set; }
    public int? n2o { get; set; }
}
