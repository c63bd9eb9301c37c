using UnityEngine;

/// <summary>
/// Knows where on the race's road its object is: the section, the place on the centre line and
/// the offset from it (posInfo), kept up to date each physics step. Whoever set a callback hears
/// when the object passes into another section.
/// </summary>
public class WMRaceWayAwareness : MonoBehaviour
{
    /// <summary>
    /// next is true when the new section lies ahead in the race's direction.
    /// </summary>
    public delegate void SectionChangedCallback(bool next);

    /// <summary>
    /// Further than this from the sections near the last one, the whole road is searched.
    /// </summary>
    private const float LOST_DISTANCE = 30f;
    /// <summary>
    /// Sections searched each way from the last one.
    /// </summary>
    private const int SEARCH_SECTIONS = 3;

    public WMSectionPositionInfo posInfo = new WMSectionPositionInfo();

    private SectionChangedCallback mSectionChanged;
    private WMSectionPositionInfo mTry = new WMSectionPositionInfo();

    /// <summary>
    /// Sets the one callback (a second call replaces the first).
    /// </summary>
    public void SetSectionChangedCallback(SectionChangedCallback callback)
    {
        mSectionChanged = callback;
    }

    void FixedUpdate()
    {
        ForceUpdate();
    }

    /// <summary>
    /// Finds posInfo for the object's position now.
    /// </summary>
    public void ForceUpdate()
    {
        if (RaceManager.instance == null || RaceManager.instance.raceway == null)
        {
            return;
        }
        WMSectionManager sections = RaceManager.instance.raceway.sectionMgr;
        Vector3 position = transform.position;
        int last = posInfo.sectionIndex;
        int best = -1;
        int bestStep = 0;
        float bestAway = float.MaxValue;
        if (last >= 0)
        {
            for (int step = -SEARCH_SECTIONS; step <= SEARCH_SECTIONS; step++)
            {
                int index = (last + step + sections.SectionCount) % sections.SectionCount;
                float away = sections.Project(index, position, mTry);
                if (away < bestAway)
                {
                    best = index;
                    bestStep = step;
                    bestAway = away;
                }
            }
        }
        // Nearest at the edge of the sections searched, it may lie further: the whole road is searched.
        if (best < 0 || bestAway > LOST_DISTANCE || Mathf.Abs(bestStep) == SEARCH_SECTIONS)
        {
            for (int index = 0; index < sections.SectionCount; index++)
            {
                float away = sections.Project(index, position, mTry);
                if (away < bestAway)
                {
                    best = index;
                    bestAway = away;
                }
            }
        }
        sections.Project(best, position, posInfo);
        if (last >= 0 && best != last && mSectionChanged != null)
        {
            int ahead = (best - last + sections.SectionCount) % sections.SectionCount;
            bool forward = ahead <= sections.SectionCount / 2;
            mSectionChanged(RaceManager.levelConfig.IsRacingReverse() ? !forward : forward);
        }
    }
}
