using UnityEngine;

/// <summary>
/// Tilt control, the drift held: the lean keeps following the tilt (80 degrees at full tilt)
/// until the tilt falls under 0.3, when it straightens (DS).
/// </summary>
public class SensorStateDD : AbstractDriverState
{
    public SensorStateDD(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.DD)
    {
    }

    public override void Update(float currentTime)
    {
        base.body.BodyRotationAngle = Mathf.Lerp(base.body.BodyRotationAngle, base.body.carSteer * 80f, Time.deltaTime * 1.5f);
    }

    public override bool Check(float steerTarget)
    {
        if (Mathf.Abs(steerTarget) < 0.3f)
        {
            base.Switch2State(AbstractDriver.DriverState.DS, 0f, 0f, 0f);
            return true;
        }
        return false;
    }
}
