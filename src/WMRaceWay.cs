using UnityEngine;

/// <summary>
/// The road of a race: the level's stage laid as sections (WMSectionManager), its width and side
/// strips, and its ground, a collider on the ground layer under the whole road.
/// </summary>
public class WMRaceWay : MonoBehaviour
{
    /// <summary>
    /// The layer of the ground that cars are put on (BackAiCarManager casts down on it).
    /// </summary>
    public const int GROUND_LAYER = 11;

    private float mRoadWidth = 24f;

    /// <summary>
    /// Width of each side strip, outside the lanes.
    /// </summary>
    public float roadSideWidth = 2f;

    public WMSectionManager sectionMgr;

    /// <summary>
    /// The whole road's width, side strips included.
    /// </summary>
    public float RoadWidth
    {
        get { return mRoadWidth; }
        set { mRoadWidth = value; }
    }

    public float RoadLength
    {
        get { return sectionMgr.roadLength; }
    }

    /// <summary>
    /// Lays the road of a stage of the given length, and the ground under it.
    /// </summary>
    public void Build(float length)
    {
        sectionMgr = new WMSectionManager(transform.position, length);
        GameObject ground = new GameObject("Ground");
        ground.layer = GROUND_LAYER;
        ground.transform.parent = transform;
        ground.transform.localPosition = Vector3.down * 0.5f;
        float size = length / Mathf.PI + mRoadWidth * 2f;
        ground.AddComponent<BoxCollider>().size = new Vector3(size, 1f, size);
    }

    /// <summary>
    /// Fills info with the place the given metres along the stage. False when the distance is off
    /// the road (below 0 or past its length).
    /// </summary>
    public bool FindSection(float distance, WMSectionPositionInfo info)
    {
        if (distance < 0f || distance > sectionMgr.roadLength)
        {
            return false;
        }
        int index = Mathf.Min((int)(distance / sectionMgr.SectionLength), sectionMgr.SectionCount - 1);
        sectionMgr.GetPlace(index, distance - index * sectionMgr.SectionLength, info);
        return true;
    }
}
