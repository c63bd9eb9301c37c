/*
 * Sensor drift-in: each Update eases the body angle toward 80 degrees times carSteer and moves to
 * DD once it is within a degree of that. Check sends a nearly centred input with a small angle to
 * DS.
 */
using UnityEngine;

public class SensorStateDI : AbstractDriverState
{
    private float targetAngle;

    public SensorStateDI(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.DI)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.body.StartDrift();
    }

    public override void Update(float currentTime)
    {
        this.targetAngle = base.body.carSteer * 80f;
        // Lerp closes deltaTime*1.5 of the remaining gap each frame, so the turn slows as it nears
        // the target.
        base.body.BodyRotationAngle = Mathf.Lerp(base.body.BodyRotationAngle, this.targetAngle, Time.deltaTime * 1.5f);
        if (Mathf.Abs(base.body.BodyRotationAngle) > Mathf.Abs(this.targetAngle) - 1f)
        {
            base.Switch2State(AbstractDriver.DriverState.DD, 0f, 0f, 0f);
        }
    }

    public override bool Check(float steerTarget)
    {
        if ((Mathf.Abs(steerTarget) < 0.3f) && (Mathf.Abs(base.body.BodyRotationAngle) < 12f))
        {
            base.Switch2State(AbstractDriver.DriverState.DS, 0f, 0f, 0f);
        }
        return false;
    }
}
