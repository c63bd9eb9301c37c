/*
 * Straightens the body after a sensor drift. The duration grows with the starting angle, and
 * Update maps the elapsed time it is given onto a linear return to zero. Once that time is passed
 * it moves to LF, and leaving stops the drift.
 */
using UnityEngine;

public class SensorStateDS : AbstractDriverState
{
    private float startAngle;
    private float duration;

    public SensorStateDS(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.DS)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.body.driftStopTime = 0f;
        this.startAngle = base.body.BodyRotationAngle;
        // The duration is 0.3 seconds per 12 degrees, so 24 degrees takes 0.6 s; a zero angle
        // gives zero duration, so any positive time ends it.
        this.duration = (Mathf.Abs(this.startAngle) / 12f) * 0.3f;
    }

    public override void OnLeave(AbstractDriver.DriverState stateTo)
    {
        base.body.StopDrift();
    }

    public override void Update(float currentTime)
    {
        base.body.driftStopTime = currentTime;
        if (currentTime > this.duration)
        {
            base.Switch2State(AbstractDriver.DriverState.LF, 0f, 0f, 0f);
        }
        else
        {
            base.body.BodyRotationAngle = (float)PennerDoubleAnimation.Linear(currentTime, this.startAngle, -this.startAngle, this.duration);
        }
    }
}
