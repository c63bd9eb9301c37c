using UnityEngine;

/// <summary>
/// The body of a racing car, on the car's model: how far it is turned into a drift
/// (BodyRotationAngle, which turns the model's "Body"), the steering the driver holds, and
/// whether the car is drifting. The hero's AbstractDriver and its states move it.
/// </summary>
public class WMH1 : MonoBehaviour
{
    /// <summary>
    /// The steering held, -1 (left) to 1 (right).
    /// </summary>
    public float carSteer;

    /// <summary>
    /// The time the drift has been straightening (the DS states).
    /// </summary>
    public float driftStopTime;

    private float mBodyRotationAngle;
    private bool mIsDrift;
    private Transform mBody;
    private WMRaceWayAwareness mWayKnow;

    /// <summary>
    /// The drift angle, degrees: the body turns about its up axis, to the right positive.
    /// </summary>
    public float BodyRotationAngle
    {
        get { return mBodyRotationAngle; }
        set
        {
            mBodyRotationAngle = value;
            mBody.localRotation = Quaternion.Euler(0f, value, 0f);
        }
    }

    public bool IsDrift
    {
        get { return mIsDrift; }
    }

    public void Setup(WMRaceWayAwareness wayKnow)
    {
        mWayKnow = wayKnow;
        mBody = transform.Find("Body");
    }

    public void StartDrift()
    {
        mIsDrift = true;
    }

    public void StopDrift()
    {
        mIsDrift = false;
        driftStopTime = 0f;
    }

    /// <summary>
    /// The car entered the next section (or the one before): the body faces the new section's
    /// way in the race's direction.
    /// </summary>
    public void OnSectionChanged(bool next)
    {
        transform.rotation = Quaternion.LookRotation(WMCar.GetForward(mWayKnow.posInfo));
    }
}
