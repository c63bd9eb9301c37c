using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The nitro pickups on the road, laid on the stage's marks in TrackInfoData: one in each lane a
/// mark names (L, M, R). A car that drives through one eats it; it shows again a while later.
/// </summary>
public class N2OPickManager
{
    /// <summary>
    /// Seconds an eaten pickup stays away.
    /// </summary>
    private const float RESHOW_TIME = 10f;

    private GameObject[] mPickups;
    /// <summary>
    /// Metres into the lap in the race's direction, and from the centre line.
    /// </summary>
    private float[] mDistances;
    private float[] mOffsets;
    /// <summary>
    /// Per pickup: seconds it has been shown, or less than 0 while it is away after being eaten.
    /// </summary>
    private float[] mEatTimes;
    private float mLaneHalfWidth;

    public N2OPickManager(TrackInfo track, WMRaceWay way, bool reverse)
    {
        float laneWidth = way.RoadWidth - way.roadSideWidth * 2f;
        float laneOffset = laneWidth * 0.35f;
        mLaneHalfWidth = laneWidth / 6f;
        List<GameObject> pickups = new List<GameObject>();
        List<float> distances = new List<float>();
        List<float> offsets = new List<float>();
        WMSectionPositionInfo info = new WMSectionPositionInfo();
        for (int i = 0; i < track.MarkDistances.Length; i++)
        {
            int d = track.MarkDistances[i];
            if (d <= 0 || track.MarkLanes[i] == null || !way.FindSection(d, info))
            {
                continue;
            }
            foreach (char lane in track.MarkLanes[i])
            {
                float offset = lane == 'L' ? -laneOffset : (lane == 'R' ? laneOffset : 0f);
                GameObject pickup = new GameObject("N2O" + pickups.Count);
                pickup.transform.parent = way.transform;
                pickup.transform.position = info.position + info.directionRight * offset + Vector3.up;
                pickups.Add(pickup);
                distances.Add(reverse ? track.Length - d : d);
                offsets.Add(offset);
            }
        }
        mPickups = pickups.ToArray();
        mDistances = distances.ToArray();
        mOffsets = offsets.ToArray();
        mEatTimes = new float[mPickups.Length];
    }

    /// <summary>
    /// Every pickup shown again, for a new start.
    /// </summary>
    public void Reset()
    {
        for (int i = 0; i < mPickups.Length; i++)
        {
            mEatTimes[i] = 0f;
            mPickups[i].SetActive(true);
        }
    }

    /// <summary>
    /// Per pickup, seconds it has been shown; 0 or less while it is eaten.
    /// </summary>
    public float[] GetEatTimes()
    {
        return mEatTimes;
    }

    /// <summary>
    /// One step: eaten pickups come back in time, and each racer still racing eats the shown
    /// pickups he drove through.
    /// </summary>
    public void UpdatePickups(RaceRegister[] registers, float deltaTime)
    {
        for (int i = 0; i < mPickups.Length; i++)
        {
            bool shown = mEatTimes[i] > 0f;
            mEatTimes[i] += deltaTime;
            if (!shown && mEatTimes[i] > 0f)
            {
                mPickups[i].SetActive(true);
            }
            if (mEatTimes[i] <= 0f)
            {
                continue;
            }
            foreach (RaceRegister register in registers)
            {
                if (!register.isStopped && register.Passed(mDistances[i])
                    && Mathf.Abs(register.wayKnow.posInfo.offset - mOffsets[i]) < mLaneHalfWidth)
                {
                    Eat(i, register);
                    break;
                }
            }
        }
    }

    private void Eat(int index, RaceRegister register)
    {
        mEatTimes[index] = -RESHOW_TIME;
        mPickups[index].SetActive(false);
        register.AddN2OPick();
        register.car.SendMessage("OnN2OPicked", null, SendMessageOptions.DontRequireReceiver);
    }
}
