/// <summary>
/// Four reward kinds valued 0 to 3, None being the zero default.
/// </summary>
public enum rewardType
{
	None,
	EXPCoin,
	Coin,
	Car
}
