using UnityEngine;

/// <summary>
/// The player's input to the hero's car. The race HUD's steer and brake buttons press and release
/// it (Press); with tilt control (GameSettings.ControlWay 0) the steering is the phone's tilt
/// instead (Input.acceleration.x).
/// </summary>
public class WMUserInput : PE_IUserInput
{
    private bool mTilt;
    private int mLeftHeld;
    private int mRightHeld;
    private int mBrakeHeld;

    public WMUserInput(bool tilt)
    {
        mTilt = tilt;
    }

    /// <summary>
    /// True when the steering is the phone's tilt.
    /// </summary>
    public bool IsTilt
    {
        get { return mTilt; }
    }

    /// <summary>
    /// The steering, -1 (left) to 1 (right): the tilt, or the steer buttons held.
    /// </summary>
    public float CarSteer
    {
        get { return mTilt ? Mathf.Clamp(Input.acceleration.x, -1f, 1f) : CarSteerPressed; }
    }

    /// <summary>
    /// The steer buttons held: -1 left, 1 right, 0 none or both.
    /// </summary>
    public int CarSteerPressed
    {
        get { return (mRightHeld > 0 ? 1 : 0) - (mLeftHeld > 0 ? 1 : 0); }
    }

    public bool BrakeKey
    {
        get { return mBrakeHeld > 0; }
    }

    /// <summary>
    /// A steer button (direction -1 left, 1 right) pressed or released.
    /// </summary>
    public void PressSteer(int direction, bool pressed)
    {
        if (direction < 0)
        {
            mLeftHeld = Mathf.Max(0, mLeftHeld + (pressed ? 1 : -1));
        }
        else
        {
            mRightHeld = Mathf.Max(0, mRightHeld + (pressed ? 1 : -1));
        }
    }

    /// <summary>
    /// A brake button pressed or released (the HUD has one on each side).
    /// </summary>
    public void PressBrake(bool pressed)
    {
        mBrakeHeld = Mathf.Max(0, mBrakeHeld + (pressed ? 1 : -1));
    }
}
