/// <summary>
/// The cars of CarInfoData.
/// </summary>
public class CarInfoManager
{
    public static CarInfo GetCarInfoById(int carId)
    {
        return CarInfoData.datas[carId];
    }
}
