using UnityEngine;

/// <summary>
/// The cars of CarInfoData and the player's current car, whose id is saved in PlayerPrefs.
/// </summary>
public class CarInfoManager
{
    /// <summary>
    /// The player starts in car 0, the car whose shop price is 0.
    /// </summary>
    private static int CurrentCarId
    {
        get { return PlayerPrefs.GetInt("CurrentCarId", CarInfoData.CAR_CAMARO); }
        set { PlayerPrefs.SetInt("CurrentCarId", value); }
    }

    public static CarInfo GetCurrentCarInfo()
    {
        return GetCarInfoById(CurrentCarId);
    }

    /// <summary>
    /// Moves the current car step places along the list of all cars, locked ones too (the garage
    /// shows a locked car with its price); past either end it comes round to the other.
    /// </summary>
    public static void ChangeCar(int step)
    {
        int count = CarInfoData.datas.Length;
        CurrentCarId = ((CurrentCarId + step) % count + count) % count;
    }

    public static void ChangeCarById(int carId)
    {
        CurrentCarId = carId;
    }

    public static CarInfo GetCarInfoById(int carId)
    {
        return CarInfoData.datas[carId];
    }

    /// <summary>
    /// Null when no car has that GID.
    /// </summary>
    public static CarInfo GetCarInfoByGID(int gid)
    {
        foreach (CarInfo info in CarInfoData.datas)
        {
            if (info.GID == gid)
            {
                return info;
            }
        }
        return null;
    }
}
