/*
 * Ends a drift by turning the body angle back to zero in a straight line over 0.4 seconds of frame
 * time, then moves to LF. Leaving stops the drift and clears the step information, and Check never
 * asks for a switch.
 */
using UnityEngine;

public class ScreenStateDS : ScreenStateD
{
    private float startAngle;

    public ScreenStateDS(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.DS)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.body.driftStopTime = 0f;
        startAngle = base.body.BodyRotationAngle;
    }

    public override void OnLeave(AbstractDriver.DriverState stateTo)
    {
        base.body.StopDrift();
        ResetStepChangedInformation();
    }

    public override void Update(float moveStep)
    {
        base.body.driftStopTime += Time.deltaTime;
        if (base.body.driftStopTime >= 0.4f)
        {
            base.Switch2State(AbstractDriver.DriverState.LF, 0f, 0f, 0f);
        }
        else
        {
            // Linear(t, start, -start, 0.4) gives start*(1 - t/0.4), so 30 degrees at 0.2 s
            // becomes 15.
            base.body.BodyRotationAngle = (float)PennerDoubleAnimation.Linear(base.body.driftStopTime, this.startAngle, -this.startAngle, 0.4f);
        }
    }

    public override bool Check(float currentTime)
    {
        return false;
    }
}
