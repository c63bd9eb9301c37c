/// <summary>
/// Three panel choices; None is 0, so default-initialized fields hold None.
/// </summary>
public enum PanelType
{
	None,
	Paint,
	Upgrade
}
