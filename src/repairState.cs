/// <summary>
/// Three repair states valued 0 to 2; needRepair is the default zero.
/// </summary>
public enum repairState
{
	needRepair,
	repair_ing,
	noNeedRepair
}
