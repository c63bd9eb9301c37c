using UnityEngine;

/// <summary>
/// The camera on the 3-D car display. Enabled shows the display, Disabled hides it, and
/// SetRotationValue turns the camera to a named view. ShowCar puts a car on the display in its
/// chosen paint, and ShowPaint repaints it.
/// </summary>
public class CarShowWidget : AbstractWidget
{
    private GameObject mCar;

    private string mAlias;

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
    /// "main" is the main panel's view of the car (AdController.Ros); "operate" the garage's view
    /// while its function buttons are up (AdController.carViewRos_1).
    /// </summary>
    public void SetRotationValue(string view)
    {
        if (view == "main")
        {
            transform.localEulerAngles = AdController.instance.Ros;
        }
        else if (view == "operate")
        {
            transform.localEulerAngles = AdController.instance.carViewRos_1;
        }
    }

    /// <summary>
    /// The car stands in front of the camera, a child of the display, so it hides with it. A car
    /// of the same model stays and is only repainted.
    /// </summary>
    public void ShowCar(CarInfo info)
    {
        if (mCar == null || mAlias != info.Alias)
        {
            if (mCar != null)
            {
                mCar.SetActive(false);
                Destroy(mCar);
            }
            mCar = CarFacotry.CreateViewCar(info.Alias, Vector3.zero, Quaternion.identity);
            mCar.transform.parent = transform;
            mAlias = info.Alias;
        }
        ShowPaint(info.GetCurrentSelectedPaint());
    }

    public void ShowPaint(PaintInfo paint)
    {
        if (mCar != null)
        {
            CarFacotry.Paint(mCar, paint);
        }
    }
}
