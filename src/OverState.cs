/// <summary>
/// Two named states; over is 0, the default, and repair is 1.
/// </summary>
public enum OverState
{
	over,
	repair
}
