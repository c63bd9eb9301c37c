using UnityEngine;

/// <summary>
/// A car in the race, on the car's model (CarFacotry.CreateRaceCar). The race manager adds it
/// (WMCar_Hero for the player, WMCar_AI for the others) and gives it its id, type and register
/// (RaceRegister, which counts its distance, laps and time). From its Start the car drives along
/// the road its WMRaceWayAwareness reads, in the race's direction: its speed climbs at the car's
/// acceleration to its top speed (both from the car's upgrade levels), scaled by VelocityRatio
/// and raised by nitro, and it keeps its distance from the road's centre line, which the player's
/// steering changes.
/// </summary>
public class WMCar : MonoBehaviour
{
    /// <summary>
    /// The AI's three strengths (StrategyManager's groups) and the player's car.
    /// </summary>
    public enum CarType
    {
        AI_LOW,
        AI_MID,
        AI_HARD,
        HERO
    }

    /// <summary>
    /// The layer of the racing cars, which the traffic cars are knocked up by (WMCar_BackAI).
    /// </summary>
    public const int LAYER_RACE_CAR = 14;

    /// <summary>
    /// km/h lost each second on the brake.
    /// </summary>
    protected const float BRAKE_DECELERATION = 60f;

    /// <summary>
    /// km/h lost each second above the speed the car is held to (after a nitro or a lower ratio).
    /// </summary>
    protected const float ROLL_DECELERATION = 20f;

    public CarType carType;
    public int carId;
    public int carGid;
    public int carPaint;
    public string playerName;

    /// <summary>
    /// 0 for the leader; the race manager ranks the cars.
    /// </summary>
    public int standing;

    /// <summary>
    /// The car's speed, km/h.
    /// </summary>
    public float carSpeedKM;

    /// <summary>
    /// The top speed of the car at its upgrade level, km/h.
    /// </summary>
    public float topSpeed;

    /// <summary>
    /// The car's entry in the race: its distance, laps and time.
    /// </summary>
    public RaceRegister register;

    /// <summary>
    /// 0 no nitro, 1 the drift nitro or an AI's boost, 2 the stock nitro, 3 both.
    /// </summary>
    public int currentEffectNitros;

    public Transform carTransform;

    protected WMH1 body;
    protected WMRaceWayAwareness wayKnow;

    /// <summary>
    /// km/h gained each second below the speed the car is held to.
    /// </summary>
    protected float acceleration;

    /// <summary>
    /// The distance from the road's centre line the car keeps, to the right of the race's way
    /// positive.
    /// </summary>
    protected float roadOffset;

    protected bool isAutoDriver = true;
    protected bool isBlackLightOn;

    private bool mRaceFinished;
    private float mVelocityRatio = 1f;
    private bool mOnRoadSide;

    /// <summary>
    /// True once the car's race is over (its register stops it).
    /// </summary>
    public bool RaceFinished
    {
        get { return mRaceFinished; }
        set { mRaceFinished = value; }
    }

    /// <summary>
    /// The distance the car has covered in the race, along the road.
    /// </summary>
    public float PassDistance
    {
        get { return register.passDistance; }
    }

    /// <summary>
    /// The seconds the car has raced.
    /// </summary>
    public float totalTime
    {
        get { return register.totalTime; }
    }

    /// <summary>
    /// The lap times, one a lap, 0 for a lap not done.
    /// </summary>
    public float[] timeRecords
    {
        get
        {
            float[] times = new float[register.laps.Length];
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = register.laps[i].time;
            }
            return times;
        }
    }

    /// <summary>
    /// Multiplies the speed the car is held to (StrategyGroup: 1.1 to catch up, 0.9 to wait).
    /// </summary>
    public float VelocityRatio
    {
        get { return mVelocityRatio; }
        set { mVelocityRatio = value; }
    }

    /// <summary>
    /// True for the cars no player drives.
    /// </summary>
    public bool IsAutoDriver
    {
        get { return isAutoDriver; }
    }

    /// <summary>
    /// The brake light.
    /// </summary>
    public bool IsBlackLightOn
    {
        get { return isBlackLightOn; }
    }

    public bool IsDrift
    {
        get { return body.IsDrift; }
    }

    /// <summary>
    /// The body's drift angle, degrees to the right.
    /// </summary>
    public float BodyRotationAngle
    {
        get { return body.BodyRotationAngle; }
    }

    /// <summary>
    /// The steering, -1 (left) to 1 (right).
    /// </summary>
    public float carSteer
    {
        get { return body.carSteer; }
    }

    /// <summary>
    /// The car takes its register's vehicle: its top speed and acceleration at the car's upgrade
    /// levels, its paint and driver's name.
    /// </summary>
    protected virtual void Start()
    {
        VehicleInfo vehicle = register.vehicle;
        CarInfo info = vehicle.carInfo;
        carGid = info.GID;
        carPaint = info.GetCurrentSelectedPaint().Id;
        playerName = vehicle.namePlayer;
        topSpeed = info.UpgradeInfos[info.CurrentMaxSpeedLevel].MaxSpeed;
        // RealAccele is the seconds from 0 to 100 km/h, slowed by the game's acceleration factor.
        acceleration = 100f / info.UpgradeInfos[info.CurrentAcceleLevel].RealAccele * AdController.instance.acceltimes;
        carTransform = transform;
        gameObject.layer = LAYER_RACE_CAR;
        Rigidbody rigi = GetComponent<Rigidbody>();
        if (rigi == null)
        {
            rigi = gameObject.AddComponent<Rigidbody>();
        }
        // The car follows the road itself; physics only reports what it runs into.
        rigi.isKinematic = true;
        rigi.useGravity = false;
        body = GetComponent<WMH1>();
        if (body == null)
        {
            body = gameObject.AddComponent<WMH1>();
        }
        wayKnow = register.wayKnow;
        wayKnow.ForceUpdate();
        roadOffset = Vector3.Dot(transform.position - wayKnow.posInfo.position, GetRight(wayKnow.posInfo));
        body.Setup(wayKnow);
    }

    protected virtual void FixedUpdate()
    {
        float dt = Time.deltaTime;
        wayKnow.ForceUpdate();
        UpdateNitro(dt);
        UpdateSpeed(dt);
        Drive(wayKnow.posInfo, dt);
    }

    /// <summary>
    /// The speed the car is held to: its top speed scaled by VelocityRatio.
    /// </summary>
    protected virtual float GetTargetSpeed()
    {
        return topSpeed * mVelocityRatio;
    }

    protected virtual float GetAcceleration()
    {
        return acceleration;
    }

    protected virtual bool IsBraking()
    {
        return false;
    }

    /// <summary>
    /// The speed across the road the car steers at, m/s to the right.
    /// </summary>
    protected virtual float GetSteerSpeed()
    {
        return 0f;
    }

    protected virtual void UpdateNitro(float dt)
    {
    }

    private void UpdateSpeed(float dt)
    {
        float target = GetTargetSpeed();
        isBlackLightOn = IsBraking();
        if (isBlackLightOn)
        {
            carSpeedKM = Mathf.Max(0f, carSpeedKM - BRAKE_DECELERATION * dt);
        }
        else if (carSpeedKM < target)
        {
            carSpeedKM = Mathf.Min(target, carSpeedKM + GetAcceleration() * dt);
        }
        else
        {
            carSpeedKM = Mathf.Max(target, carSpeedKM - ROLL_DECELERATION * dt);
        }
    }

    /// <summary>
    /// The road's right, seen in the race's direction.
    /// </summary>
    protected static Vector3 GetRight(WMSectionPositionInfo info)
    {
        return RaceManager.levelConfig.IsRacingReverse() ? -info.directionRight : info.directionRight;
    }

    /// <summary>
    /// The road's way, in the race's direction.
    /// </summary>
    public static Vector3 GetForward(WMSectionPositionInfo info)
    {
        return RaceManager.levelConfig.IsRacingReverse() ? -info.directionForward : info.directionForward;
    }

    /// <summary>
    /// Moves the car along the road at its speed, at its distance from the centre line (which
    /// steering changes, within the lanes), on the road's surface, facing the race's way. Each
    /// time it runs against the road's side, its register counts a crash.
    /// </summary>
    private void Drive(WMSectionPositionInfo info, float dt)
    {
        WMRaceWay way = RaceManager.instance.raceway;
        float half = (way.RoadWidth - way.roadSideWidth * 2f) * 0.5f;
        Vector3 right = GetRight(info);
        Vector3 forward = GetForward(info);
        float offset = roadOffset + GetSteerSpeed() * dt;
        roadOffset = Mathf.Clamp(offset, -half, half);
        if (offset != roadOffset && !mOnRoadSide)
        {
            register.AddCrashRoadSide();
        }
        mOnRoadSide = offset != roadOffset;
        Vector3 onLine = transform.position - right * Vector3.Dot(transform.position - info.position, right);
        onLine.y = info.position.y;
        transform.position = onLine + right * roadOffset + forward * (carSpeedKM / 3.6f * dt);
        transform.rotation = Quaternion.LookRotation(forward);
    }

    /// <summary>
    /// The AI's nitro, tried once a second by its StrategyGroup (WMCar_AI); the player fires his
    /// own.
    /// </summary>
    public virtual void AutoN2O()
    {
    }

    /// <summary>
    /// This car runs into target: as two like cars on one line, they trade speeds.
    /// </summary>
    public void HitCar(WMCar target)
    {
        float speed = carSpeedKM;
        carSpeedKM = target.carSpeedKM;
        target.carSpeedKM = speed;
    }

    /// <summary>
    /// Running into a traffic car above BackAiInfoData.mSpeed1 costs speed (mSubSpeed keeps that
    /// share of it).
    /// </summary>
    protected virtual void OnCollisionEnter(Collision collInfo)
    {
        GameObject other = collInfo.gameObject;
        if (other.layer == LAYER_RACE_CAR || other.layer == WMRaceWay.GROUND_LAYER || other.GetComponent<WMCar_BackAI>() == null)
        {
            return;
        }
        if (carSpeedKM * RaceConst.GLOBAL_SPEED_RATIO_DIV > BackAiInfoData.instance.mSpeed1)
        {
            carSpeedKM *= BackAiInfoData.instance.mSubSpeed;
        }
    }
}
