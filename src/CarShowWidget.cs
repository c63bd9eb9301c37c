using UnityEngine;

/// <summary>
/// The camera on the 3-D car display. Enabled shows the display, Disabled hides it, and
/// SetRotationValue turns the camera to a named view.
/// </summary>
public class CarShowWidget : AbstractWidget
{
    public override void Enabled()
    {
        base.Enabled();
        gameObject.SetActive(true);
    }

    public override void Disabled()
    {
        base.Disabled();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// "main" is the main panel's view of the car (AdController.Ros).
    /// </summary>
    public void SetRotationValue(string view)
    {
        if (view == "main")
        {
            transform.localEulerAngles = AdController.instance.Ros;
        }
    }
}
