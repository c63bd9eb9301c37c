using UnityEngine;

/// <summary>
/// The highlight a tutorial step puts over a button (TutorialController.effectButtonSelected):
/// it carries the step's message beside the button and passes a press on it to the step.
/// </summary>
public class HilightWidget : MonoBehaviour
{
    /// <summary>
    /// Where the message sits beside the lit button.
    /// </summary>
    public enum MsgPosition
    {
        Top,
        Bottom,
        Left,
        Right,
    }

    /// <summary>
    /// The message's distance from the button's centre.
    /// </summary>
    private const float MSG_SPACE = 120f;

    public UILabel labelMessage;

    private UIEventListener.BoolDelegate mPressedHandler;

    public void SetMessage(string text, MsgPosition position)
    {
        labelMessage.text = text;
        Vector3 offset;
        switch (position)
        {
            case MsgPosition.Top:
                offset = new Vector3(0f, MSG_SPACE, 0f);
                break;
            case MsgPosition.Bottom:
                offset = new Vector3(0f, -MSG_SPACE, 0f);
                break;
            case MsgPosition.Left:
                offset = new Vector3(-MSG_SPACE, 0f, 0f);
                break;
            default:
                offset = new Vector3(MSG_SPACE, 0f, 0f);
                break;
        }
        labelMessage.transform.localPosition = offset;
    }

    /// <summary>
    /// Told of each press (true) and release (false) on the highlight.
    /// </summary>
    public void SetPressedHandler(UIEventListener.BoolDelegate handler)
    {
        mPressedHandler = handler;
    }

    void OnPress(bool pressed)
    {
        if (mPressedHandler != null)
        {
            mPressedHandler(gameObject, pressed);
        }
    }
}
