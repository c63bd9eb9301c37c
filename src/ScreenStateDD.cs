using UnityEngine;

/// <summary>
/// Touch control, the drift carried on at its lean for arg1 seconds after the lean stopped
/// growing or the button was let go; then it straightens (DS). Steering again the lean's way
/// holds the drift (DH), the other way turns it over (DI).
/// </summary>
public class ScreenStateDD : ScreenStateD
{
    private float holdTime;
    private float time;

    public ScreenStateDD(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.DD)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        holdTime = arg1;
        time = 0f;
        base.SetStepChangedInformation(0f, 0.1f);
    }

    public override void Update(float moveStep)
    {
        time += Time.deltaTime;
        if (time >= holdTime)
        {
            base.Switch2State(AbstractDriver.DriverState.DS, 0f, 0f, 0f);
        }
    }

    public override bool Check(float currentTime)
    {
        float way = base.userInput.CarSteerPressed * base.body.BodyRotationAngle;
        if (way > 0f)
        {
            base.Switch2State(AbstractDriver.DriverState.DH, 0f, 0f, 0f);
            return true;
        }
        if (way < 0f)
        {
            base.Switch2State(AbstractDriver.DriverState.DI, 0f, 0f, 0f);
            return true;
        }
        return false;
    }
}
