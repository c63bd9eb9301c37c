/// <summary>
/// Touch control, the car straight in its lane: a steer button held starts a drift (DI).
/// </summary>
public class ScreenStateLF : ScreenStateD
{
    public ScreenStateLF(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.LF)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.body.BodyRotationAngle = 0f;
    }

    public override bool Check(float currentTime)
    {
        if (base.userInput.CarSteerPressed != 0)
        {
            base.Switch2State(AbstractDriver.DriverState.DI, 0f, 0f, 0f);
            return true;
        }
        return false;
    }
}
