/// <summary>
/// Three level states backed by ints: Passed 0, Play 1, Lock 2.
/// </summary>
public enum levelstate
{
	Passed,
	Play,
	Lock
}
