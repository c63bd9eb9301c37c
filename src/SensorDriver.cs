using UnityEngine;

/// <summary>
/// The hero's driver under tilt control: the tilt (the body's carSteer) leans the body into a
/// drift, holds it and straightens it (SensorStateLF, DI, DD, DS). Each frame the state checks the
/// tilt, then runs with the time since it began.
/// </summary>
public class SensorDriver : AbstractDriver
{
    public SensorDriver(WMH1 body, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
        : base(body, wayKnow, userInput)
    {
        new SensorStateLF(this);
        new SensorStateDI(this);
        new SensorStateDD(this);
        new SensorStateDS(this);
    }

    public override void Update()
    {
        // A state entered on this check starts its time with this frame.
        currentStateHolder.Check(userInput.CarSteer);
        currentTime += Time.deltaTime;
        currentStateHolder.Update(currentTime);
    }
}
