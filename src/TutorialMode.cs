/// <summary>
/// Four tutorial stages valued 0 to 3, with over last at 3.
/// </summary>
public enum TutorialMode
{
	modeLevel,
	modeGetCar,
	modeUpgradeCar,
	over
}
