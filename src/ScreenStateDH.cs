/// <summary>
/// Drift hold state: each Update adds the step to the body angle while Check watches the steering.
/// Letting go of the steering moves to DD with 0.5. Steering against the current body angle, so
/// that their product is below zero, moves to DI. Check always returns false.
/// </summary>
public class ScreenStateDH : ScreenStateD
{
    public ScreenStateDH(AbstractDriver driver) : base(driver, AbstractDriver.DriverState.DH)
    {
    }
    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.SetStepChangedInformation(0f, 0.1f);
    }
    public override void Update(float moveStep)
    {
        base.body.BodyRotationAngle += moveStep;
    }
    public override bool Check(float currentTime)
    {
        switch (base.userInput.CarSteerPressed)
        {
            case 0:
                {
                    base.Switch2State(AbstractDriver.DriverState.DD, 0.5f, 0f, 0f);
                    break;
                }
            default:
                {
                    // For example, steer 1 with an angle of -20 gives -20, so the drift reverses.
                    if (base.userInput.CarSteerPressed * base.body.BodyRotationAngle < 0f)
                    {
                        base.Switch2State(AbstractDriver.DriverState.DI, 0f, 0f, 0f);
                    }
                    break;
                }
        }
        return false;
    }
}
