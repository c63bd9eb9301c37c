using UnityEngine;

/// <summary>
/// The hero's driver under touch control: the steer buttons held (CarSteerPressed) lean the body
/// into a drift, hold it and straighten it (ScreenStateLF, DI, DH, DD, DS). Each frame the state
/// checks the input, then leans the body by the step the states set.
/// </summary>
public class ScreenDriver : AbstractDriver
{
    /// <summary>
    /// The step is in degrees a frame of a 60-frame second.
    /// </summary>
    private const float STEP_FRAMES = 60f;

    private float mStep;
    private float mStepFrom;
    private float mStepTo;
    private float mStepTime;
    private float mStepElapsed;

    public ScreenDriver(WMH1 body, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
        : base(body, wayKnow, userInput)
    {
        new ScreenStateLF(this);
        new ScreenStateDI(this);
        new ScreenStateDH(this);
        new ScreenStateDD(this);
        new ScreenStateDS(this);
    }

    public void SetStep(float step, float changeTime)
    {
        mStepFrom = mStep;
        mStepTo = step;
        mStepTime = changeTime;
        mStepElapsed = 0f;
    }

    public void ResetStep()
    {
        mStep = mStepFrom = mStepTo = 0f;
        mStepTime = mStepElapsed = 0f;
    }

    public override void Update()
    {
        float dt = Time.deltaTime;
        currentTime += dt;
        mStepElapsed += dt;
        mStep = mStepTime <= 0f ? mStepTo : Mathf.Lerp(mStepFrom, mStepTo, mStepElapsed / mStepTime);
        if (!currentStateHolder.Check(currentTime))
        {
            currentStateHolder.Update(mStep * dt * STEP_FRAMES);
        }
    }
}
