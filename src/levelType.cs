/// <summary>
/// Three level kinds; None is 0, the value an uninitialized field takes.
/// </summary>
public enum levelType
{
	None,
	Practice,
	Story
}
