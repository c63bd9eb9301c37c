/// <summary>
/// The answer to RequestUpdate: the user as the server keeps it (a new user gets its id), and 1
/// in black for a black-listed user.
/// </summary>
public class ResponseUpdate : ResponseQueryBase
{
    public EntityUserInfo user { get; set; }
    public int? black { get; set; }
}
