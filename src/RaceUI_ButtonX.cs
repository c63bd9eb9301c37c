using UnityEngine;

/// <summary>
/// A control button of the race screen (steer, brake, nitro). It is held, not tapped: a press and
/// its release go to the race screen's handler, and while held the button grows a little, unless
/// a tutorial step has turned that off to draw its highlight over it.
/// </summary>
public class RaceUI_ButtonX : AbstractWidget
{
    /// <summary>
    /// The size the button grows to while held.
    /// </summary>
    public Vector3 pressedScale = new Vector3(1.2f, 1.2f, 1f);

    /// <summary>
    /// Told of each press (true) and release (false).
    /// </summary>
    public UIEventListener.BoolDelegate delPress;

    private bool mEnablePressScale = true;
    private bool mPressed;
    private Vector3 mNormalScale = Vector3.one;

    /// <summary>
    /// Whether the button grows while held. Turning it off puts the button back to its size.
    /// </summary>
    public bool EnablePressScale
    {
        get { return mEnablePressScale; }
        set
        {
            mEnablePressScale = value;
            if (!value)
            {
                transform.localScale = mNormalScale;
            }
        }
    }

    public override void Start()
    {
        mNormalScale = transform.localScale;
        base.Start();
    }

    void OnPress(bool pressed)
    {
        if (mPressed == pressed)
        {
            return;
        }
        mPressed = pressed;
        if (mEnablePressScale)
        {
            transform.localScale = pressed ? pressedScale : mNormalScale;
        }
        if (delPress != null)
        {
            delPress(gameObject, pressed);
        }
    }

    /// <summary>
    /// Lets go of the button as if the finger left it: a held button is released.
    /// </summary>
    public void Release()
    {
        OnPress(false);
    }
}
