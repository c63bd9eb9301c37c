using System.Collections.Generic;

/// <summary>
/// A page of users, the answer to RequestUserQuery.
/// </summary>
public class ResponseUserQuery : ResponseQueryBase
{
    public List<EntityUserInfo> userList { get; set; }
}
