/*
 * Drives the drift-in phase. On entry it fixes a steering direction, a 40 degree target and an
 * overshoot limit. Each Update then turns the body by the step until it reaches a limit. Large
 * swings end in DD and small ones settle into DH, while Check leaves early when the steering is
 * released or reversed.
 */
using UnityEngine;

public class ScreenStateDI : ScreenStateD
{
    private float targetAngle;
    private float maxAngle;
    private float startAngle;
    private int steerDirection;
    private bool enteredFromLF;

    public ScreenStateDI(AbstractDriver driver)
        : base(driver, AbstractDriver.DriverState.DI)
    {
    }

    public override void OnEnter(AbstractDriver.DriverState stateFrom, float arg1, float arg2, float arg3)
    {
        base.body.StartDrift();
        this.steerDirection = base.userInput.CarSteerPressed;
        this.startAngle = base.body.BodyRotationAngle;
        this.targetAngle = this.steerDirection * 40f;
        // The limit overshoots the target by half the swing and is capped at 80: steer 1 from -20
        // gives a target of 40, and 40 + 60*0.5 = 70.
        this.maxAngle = Mathf.Min(80f, Mathf.Abs(this.targetAngle + (this.targetAngle - this.startAngle) * 0.5f));
        // Swings over 30 degrees get the 0.8 step setting and smaller ones get 0.5; going from 20
        // to 40 is a swing of 20, so 0.5 is used.
        if (Mathf.Abs(this.targetAngle - this.startAngle) > 30f)
        {
            base.SetStepChangedInformation(this.steerDirection * 0.8f, 0.1f);
        }
        else
        {
            base.SetStepChangedInformation(this.steerDirection * 0.5f, 0.5f);
        }
        this.enteredFromLF = stateFrom == AbstractDriver.DriverState.LF;
    }

    public override void Update(float moveStep)
    {
        // Above 45 the body may pass the target up to maxAngle; otherwise it stops at the target
        // and hands off to DH.
        if (this.maxAngle > 45f)
        {
            if (Mathf.Abs(base.body.BodyRotationAngle + moveStep) < this.maxAngle)
            {
                base.body.BodyRotationAngle += moveStep;
            }
            else
            {
                base.Switch2State(AbstractDriver.DriverState.DD, 0.3f, 0f, 0f);
            }
        }
        else if (Mathf.Abs(base.body.BodyRotationAngle + moveStep) < Mathf.Abs(this.targetAngle))
        {
            base.body.BodyRotationAngle += moveStep;
        }
        else
        {
            base.Switch2State(AbstractDriver.DriverState.DH, 0f, 0f, 0f);
        }
    }

    public override bool Check(float currentTime)
    {
        int carSteerPressed = base.userInput.CarSteerPressed;
        if (carSteerPressed == 0)
        {
            // After entering from LF, a release within 15 degrees of straight keeps the drift
            // going.
            if (!this.enteredFromLF || Mathf.Abs(base.body.BodyRotationAngle) > 15f)
            {
                base.Switch2State(AbstractDriver.DriverState.DD, 0.5f, 0f, 0f);
                return true;
            }
        }
        else if (carSteerPressed * this.steerDirection < 0)
        {
            base.Switch2State(AbstractDriver.DriverState.DI, 0f, 0f, 0f);
            return true;
        }
        return false;
    }
}
