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
}
