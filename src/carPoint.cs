/// <summary>
/// Three positions ordered by default values: Left 0, Middle 1, Right 2.
/// </summary>
public enum carPoint
{
	Left,
	Middle,
	Right
}
