/// <summary>
/// A state of the hero's driver under touch control (ScreenDriver): it leans the body by the
/// step ScreenDriver hands to Update, a step the state sets on entering.
/// </summary>
public class ScreenStateD : AbstractDriverState
{
    public ScreenStateD(AbstractDriver driver, AbstractDriver.DriverState state)
        : base(driver, state)
    {
    }

    /// <summary>
    /// The lean step (degrees a frame) goes from where it is to step over changeTime seconds.
    /// </summary>
    protected void SetStepChangedInformation(float step, float changeTime)
    {
        ((ScreenDriver)driver).SetStep(step, changeTime);
    }

    /// <summary>
    /// The lean step stops at once.
    /// </summary>
    protected void ResetStepChangedInformation()
    {
        ((ScreenDriver)driver).ResetStep();
    }
}
