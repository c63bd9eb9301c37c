/// <summary>
/// Two button modes; modeRun is 0 and therefore the default value.
/// </summary>
public enum btnMode
{
	modeRun,
	modePause
}
