using UnityEngine;

/// <summary>
/// A place on the road, as WMRaceWay.FindSection and WMRaceWayAwareness fill it: the point on the
/// road's centre line, the road's directions there (forward as the stage runs), the section it
/// lies in and how far along the stage it is.
/// </summary>
public class WMSectionPositionInfo
{
    public Vector3 position;
    public Vector3 directionForward;
    public Vector3 directionRight;
    /// <summary>
    /// The section's index, -1 until the place is found.
    /// </summary>
    public int sectionIndex = -1;
    /// <summary>
    /// Metres from the stage's start along its centre line, 0 to the road's length.
    /// </summary>
    public float distance;
    /// <summary>
    /// Metres from the centre line, to the right positive.
    /// </summary>
    public float offset;
}
