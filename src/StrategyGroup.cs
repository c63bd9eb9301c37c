/*
 * Adjusts the speed of one class of AI cars (hard, mid or low) relative to the player car by
 * setting the VelocityRatio of every group member. The constructor collects the matching cars and
 * derives two distances from the total race length. Each Update finds the unfinished cars with the
 * lowest and highest standing. It then applies "follow", which speeds the group up when the player
 * passes the lowest-standing AI, and "wait", which slows it down when the highest-standing AI is
 * still well ahead. Both rules share the single speedMode, so each rule only undoes a mode it set
 * itself.
 */
using UnityEngine;

public class StrategyGroup
{
    /// <summary>
    /// The UP trigger is a player lead of more than 30 over the lowest-standing AI. The restore
    /// margin of 10 is used by both rules.
    /// </summary>
    private const float SPEED_DISTANCE_UP = 30f;
    private const float SPEED_DISTANCE_UP_RESTORE = 10f;
    private const float SPEED_DISTANCE_DOWN1 = 50f;
    private const float SPEED_DISTANCE_DOWN2 = 75f;
    private const float SPEED_DISTANCE_DOWN3 = 100f;
    /// <summary>
    /// These fractions scale the total race distance. Example: road 1000 and 3 circles give 3000,
    /// so the checkpoint is 2000 normally and about 1666.7 for the mid group when the race type id
    /// is 2.
    /// </summary>
    private const float CHECKPOINT_DISTANCE_NORMAL = 0.6666667f;
    private const float CHECKPOINT_DISTANCE_OUT = 0.5555556f;
    private const float CHECKPOINT_NEER_ENDPOINT = 300f;

    private enum SpeedMode {
        UP,
        NORMAL,
        DOWN1,
        DOWN2,
        DOWN3,
    };

    /// <summary>
    /// Indexed by (int)SpeedMode, so the order must match the enum: UP 1.1, NORMAL 1.0, DOWN1 0.9,
    /// DOWN2 0.8, DOWN3 0.7.
    /// </summary>
    private static float[] speedRatios = new float[] { 1.1f, 1.0f, 0.9f, 0.8f, 0.7f };
    /// <summary>
    /// Holds up to 8 group members, filled from index 0; carCount counts them.
    /// </summary>
    private WMCar[] cars = new WMCar[8];
    private int carCount = 0;
    private int firstAiIndex;
    private int lastAiIndex;
    private SpeedMode speedMode = SpeedMode.NORMAL;
    private WMCar hero;
    private float checkPointDistance;
    private float neerEndPointDistance;
    private WMCar.CarType groupType;
    public int iddd;

    public StrategyGroup(WMCar.CarType type, RaceManager raceMgr)
    {
        this.hero = raceMgr.racer;
        this.groupType = type;
        this.checkPointDistance = raceMgr.raceway.RoadLength * RaceManager.levelConfig.circles;
        // Computed before the checkpoint is scaled, so it stays 300 short of the full race
        // distance (2700 for a distance of 3000).
        this.neerEndPointDistance = this.checkPointDistance - CHECKPOINT_NEER_ENDPOINT;
        Debug.Log("StrategyGroup:" + checkPointDistance + ", neer:" + neerEndPointDistance);
        if (this.groupType == WMCar.CarType.AI_MID && (LevelInfoManager.GetSelectedLevelInfo().RaceType.Id == 2))
        {
            this.checkPointDistance *= CHECKPOINT_DISTANCE_OUT;
        }
        else
        {
            this.checkPointDistance *= CHECKPOINT_DISTANCE_NORMAL;
        }
        for (int i = 0; i < raceMgr.PlayerCount; i++)
        {
            if (type == raceMgr.cars[i].carType)
            {
                this.cars[this.carCount++] = raceMgr.cars[i];
            }
        }
        Debug.Log("StrategyGroup:" + groupType + " =  " + carCount + "," + checkPointDistance + "," + raceMgr.raceway.RoadLength);
    }

    public void Reset()
    {
        // Resets only the mode field; the cars keep the VelocityRatio they last received.
        this.speedMode = SpeedMode.NORMAL;
    }

    private void SetSpeedMode(SpeedMode mode)
    {
        Debug.Log("SetSpeedMode:" + mode);
        this.speedMode = mode;
        this.SetVelocityRatio(StrategyGroup.speedRatios[(int)mode]);
    }

    private void SetVelocityRatio(float r)
    {
        for (int i = 0; i < this.carCount; i++)
        {
            this.cars[i].VelocityRatio = r;
        }
    }

    public void AutoN2OTest()
    {
        for (int i = 0; i < this.carCount; i++)
        {
            this.cars[i].AutoN2O();
        }
    }

    private void UpdateStanding()
    {
        // Both indices start at the first unfinished car, then move to the lowest and highest
        // standing among the unfinished cars after it. Both are -1 when every car has finished.
        int i;
        for (i = 0; i < this.carCount; i++)
        {
            if (!this.cars[i].RaceFinished)
            {
                this.firstAiIndex = (this.lastAiIndex = i);
                break;
            }
        }
        if (i >= this.carCount)
        {
            this.firstAiIndex = (this.lastAiIndex = -1);
            return;
        }
        i++;
        while (i < this.carCount)
        {
            // A car that raises lastAiIndex cannot be below firstAiIndex, because last only grows
            // and first only shrinks from the same start. The else-if therefore skips no case.
            if (!this.cars[i].RaceFinished && this.cars[i].standing > this.cars[this.lastAiIndex].standing)
            {
                this.lastAiIndex = i;
            }
            else if (!this.cars[i].RaceFinished && this.cars[i].standing < this.cars[this.firstAiIndex].standing)
            {
                this.firstAiIndex = i;
            }
            i++;
        }
    }

    private void UpdateFollow()
    {
        WMCar frontAi = this.cars[this.firstAiIndex];
        float heroLead = this.hero.PassDistance - frontAi.PassDistance;
        // Example: player 1230 and AI 1195 give a lead of 35 > 30, so the group switches to UP. It
        // returns to NORMAL only once that AI is more than 10 ahead of the player, not when the
        // gap falls back under 30.
        if (this.speedMode == SpeedMode.NORMAL && heroLead > SPEED_DISTANCE_UP)
        {
            this.SetSpeedMode(SpeedMode.UP);
            return;
        }
        if (this.speedMode == SpeedMode.UP && heroLead < (-SPEED_DISTANCE_UP_RESTORE))
        {
            this.SetSpeedMode(SpeedMode.NORMAL);
        }
    }

    private void StopFollow()
    {
        if (this.speedMode == SpeedMode.UP)
        {
            this.SetSpeedMode(SpeedMode.NORMAL);
        }
    }

    private void UpdateWait()
    {
        WMCar rearAi = this.cars[this.lastAiIndex];
        float heroLead = this.hero.PassDistance - rearAi.PassDistance;
        // Example: player 500 and AI 560 give a lead of -60 < -50, so the group switches to DOWN1.
        // It returns to NORMAL when the player leads that AI by more than 10.
        if (this.speedMode == SpeedMode.NORMAL && heroLead < (-SPEED_DISTANCE_DOWN1))
        {
            this.SetSpeedMode(SpeedMode.DOWN1);
            return;
        }
        if (this.speedMode == SpeedMode.DOWN1 && heroLead > SPEED_DISTANCE_UP_RESTORE)
        {
            this.SetSpeedMode(SpeedMode.NORMAL);
        }
    }

    private void StopWait()
    {
        // Any of the DOWN modes returns to NORMAL; UP is left alone.
        if (this.speedMode >= SpeedMode.DOWN1)
        {
            this.SetSpeedMode(SpeedMode.NORMAL);
        }
    }

    public void Update()
    {
        // Groups with no cars, or whose cars have all finished, do nothing.
        if (this.carCount < 1)
        {
            return;
        }
        this.UpdateStanding();
        if (this.firstAiIndex == -1)
        {
            return;
        }
        switch (this.groupType)
        {
            case WMCar.CarType.AI_LOW:
            // The low group and any unmatched type only wait. The mid group waits and also follows
            // until the player reaches the checkpoint.
            default:
                this.UpdateWait();
                break;
            case WMCar.CarType.AI_MID:
                this.UpdateWait();
                if (this.hero.PassDistance < this.checkPointDistance)
                {
                    this.UpdateFollow();
                }
                else
                {
                    this.StopFollow();
                }
                break;
            case WMCar.CarType.AI_HARD:
                // The hard group follows until its lowest-standing car is within 300 of the end,
                // and waits only while the player is short of the checkpoint.
                if (cars[firstAiIndex].PassDistance < neerEndPointDistance)
                {
                    this.UpdateFollow();
                }
                else
                {
                    this.StopFollow();
                }
                if (this.hero.PassDistance < this.checkPointDistance)
                {
                    this.UpdateWait();
                    return;
                }
                this.StopWait();
                break;
        }
    }
}
