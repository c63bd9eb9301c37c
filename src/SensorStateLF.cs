/// <summary>
/// Tilt control, the car straight in its lane: a tilt of 0.3 or more starts a drift (DI).
/// </summary>
public class SensorStateLF : AbstractDriverState
{
    public SensorStateLF(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.LF)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.body.BodyRotationAngle = 0f;
    }

    public override bool Check(float steerTarget)
    {
        if (steerTarget >= 0.3f || steerTarget <= -0.3f)
        {
            base.Switch2State(AbstractDriver.DriverState.DI, 0f, 0f, 0f);
            return true;
        }
        return false;
    }
}
