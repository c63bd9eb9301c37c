using UnityEngine;

/// <summary>
/// Helpers of the race.
/// </summary>
public class RaceUtils
{
    /// <summary>
    /// How far from origin, along dir, the first collider on the given layer lies; maxDist when
    /// none lies within maxDist.
    /// </summary>
    public static float CaculateDistanceToCollider(Vector3 origin, Vector3 dir, int layer, float maxDist)
    {
        RaycastHit hit;
        if (Physics.Raycast(origin, dir, out hit, maxDist, 1 << layer))
        {
            return hit.distance;
        }
        return maxDist;
    }

    /// <summary>
    /// A time in seconds as the race screen shows it, minutes:seconds.hundredths (83.456 is
    /// "01:23.45").
    /// </summary>
    public static string FormatTime(float seconds)
    {
        int hundredths = (int)(seconds * 100f);
        return string.Format("{0:D2}:{1:D2}.{2:D2}", hundredths / 6000, hundredths / 100 % 60, hundredths % 100);
    }
}
