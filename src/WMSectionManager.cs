using UnityEngine;

/// <summary>
/// The sections of a road: the road's centre line laid as a closed path of straight sections of
/// equal length, which together are as long as the stage. The road's art is not written, so the
/// path is plain: its corners lie on a circle in the ground plane, and the stage runs round it
/// anticlockwise seen from above, starting and finishing at the first corner.
/// </summary>
public class WMSectionManager
{
    /// <summary>
    /// About how long a section is, in metres.
    /// </summary>
    private const float SECTION_LENGTH = 10f;

    private Vector3[] mCorners;
    private float mSectionLength;

    /// <summary>
    /// The road's length in metres, the stage's length.
    /// </summary>
    public float roadLength;

    public WMSectionManager(Vector3 centre, float length)
    {
        roadLength = length;
        int count = Mathf.Max(3, Mathf.RoundToInt(length / SECTION_LENGTH));
        mSectionLength = length / count;
        // A chord of the circle is as long as a section, so the path's length is the stage's.
        float radius = mSectionLength / (2f * Mathf.Sin(Mathf.PI / count));
        mCorners = new Vector3[count];
        for (int i = 0; i < count; i++)
        {
            float angle = 2f * Mathf.PI * i / count;
            mCorners[i] = centre + new Vector3(Mathf.Cos(angle), 0f, Mathf.Sin(angle)) * radius;
        }
    }

    public int SectionCount
    {
        get { return mCorners.Length; }
    }

    public float SectionLength
    {
        get { return mSectionLength; }
    }

    /// <summary>
    /// Fills info with the place t metres into section index.
    /// </summary>
    public void GetPlace(int index, float t, WMSectionPositionInfo info)
    {
        Vector3 start = mCorners[index];
        Vector3 forward = (mCorners[(index + 1) % mCorners.Length] - start).normalized;
        info.sectionIndex = index;
        info.directionForward = forward;
        info.directionRight = Vector3.Cross(Vector3.up, forward).normalized;
        info.position = start + forward * t;
        info.distance = index * mSectionLength + t;
        info.offset = 0f;
    }

    /// <summary>
    /// Puts point on section index: fills info with the nearest place of the section's centre
    /// line and the point's offset from it, and returns the point's distance from that place.
    /// </summary>
    public float Project(int index, Vector3 point, WMSectionPositionInfo info)
    {
        Vector3 start = mCorners[index];
        Vector3 forward = (mCorners[(index + 1) % mCorners.Length] - start).normalized;
        Vector3 flat = point - start;
        flat.y = 0f;
        float t = Mathf.Clamp(Vector3.Dot(flat, forward), 0f, mSectionLength);
        GetPlace(index, t, info);
        Vector3 away = flat - forward * t;
        info.offset = Vector3.Dot(away, info.directionRight);
        return away.magnitude;
    }
}
