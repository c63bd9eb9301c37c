/// <summary>
/// The server's answer: status 0 for done, another value for the server's error; a page of a
/// list starts at pageOffset.
/// </summary>
public class ResponseQueryBase
{
    public int? status { get; set; }
    public int? pageOffset { get; set; }
}
