/// <summary>
/// One AI opponent of a level, as AIInfoData lists it: a role of RoleInfoData driving a car of
/// CarInfoData.
/// </summary>
public class AIInfo
{
    private int mRoleId;
    private int mCarId;

    /// <summary>
    /// roleId is the RoleInfoData row of the driver, carId the CarInfoData id of the car.
    /// </summary>
    public AIInfo(int roleId, int carId)
    {
        this.mRoleId = roleId;
        this.mCarId = carId;
    }

    public RoleInfo RoleInfo { get { return RoleInfoData.datas[mRoleId]; } }
    public CarInfo CarInfo { get { return CarInfoManager.GetCarInfoById(mCarId); } }
}
