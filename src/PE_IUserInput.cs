/// <summary>
/// Read-only contract supplying a float steering value, an int steering reading and a brake flag.
/// </summary>
public interface PE_IUserInput
{
	float CarSteer
	{
		get;
	}

	int CarSteerPressed
	{
		get;
	}

	bool BrakeKey
	{
		get;
	}
}
