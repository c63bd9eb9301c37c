/// <summary>
/// The player as the client sends it to the server: a user entity, of which the game fills the
/// fields it holds; a null id makes a new user.
/// </summary>
public class RequestUserUpdate : EntityUserInfo
{
}
