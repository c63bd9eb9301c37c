/// <summary>
/// A racer of a race: the player or an AI, the name and avatar shown for him and the car he
/// drives. The race keeps one for each racer, and the result screen reads them back.
/// </summary>
public class VehicleInfo
{
    private bool mIsHero;
    private string mNamePlayer;
    private int mHead;
    private CarInfo mCarInfo;

    /// <summary>
    /// isHero is true for the player; head is the avatar index (GameSettings.HeroHead for the
    /// player).
    /// </summary>
    public VehicleInfo(bool isHero, string namePlayer, int head, CarInfo carInfo)
    {
        this.mIsHero = isHero;
        this.mNamePlayer = namePlayer;
        this.mHead = head;
        this.mCarInfo = carInfo;
    }

    public bool isHero { get { return mIsHero; } }
    public string namePlayer { get { return mNamePlayer; } }
    public int head { get { return mHead; } }
    public CarInfo carInfo { get { return mCarInfo; } }
    /// <summary>
    /// The car's CarInfoData id.
    /// </summary>
    public int carId { get { return mCarInfo.Id; } }
    public string carName { get { return mCarInfo.CarName; } }
}
