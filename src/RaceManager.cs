using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The race. Its static side holds what the loading screen reads before the race scene opens: the
/// race's configuration and whether it is raced normally. In the race scene it builds the race
/// from that configuration (the road, the player's car and the level's AI on the grid, the
/// checkpoints, nitro pickups, the AI's strategy, the traffic and the race type's mode), runs it
/// each frame (distances, laps, standings), and ends it when the player finishes his laps, his time
/// runs out or he is knocked out: standings and times are fixed and the result opens.
/// </summary>
public class RaceManager : MonoBehaviour
{
    /// <summary>
    /// Why the race stops for the player.
    /// </summary>
    public enum StopRoundState
    {
        BecausePlayerFinished,
        BecausePlayerTimeOver,
        BecausePlayerKickedOut,
    }

    /// <summary>
    /// Metres between the rows of the grid, and from the start line to the first row.
    /// </summary>
    private const float GRID_ROW_SPACE = 8f;
    private const float GRID_LINE_SPACE = 6f;
    private const float GRID_SIDE_SPACE = 3.5f;

    /// <summary>
    /// The race of the scene.
    /// </summary>
    public static RaceManager instance;

    /// <summary>
    /// The configuration of the race being started or run (RaceGhostManager.StartNornalLevel).
    /// </summary>
    public static LevelConfig levelConfig;

    /// <summary>
    /// True for a race the player drives (RaceGhostManager.StartNornalLevel); an award-rank race
    /// that is not normal shows no card on the loading screen and opens at once (LoadingView).
    /// </summary>
    public static bool IsNormal = true;

    /// <summary>
    /// True once the race is over.
    /// </summary>
    public static bool isFinish;

    public WMRaceWay raceway;
    public RaceUI_NGUI raceUI;
    /// <summary>
    /// The traffic's prefab, carrying a BackAiCarManager.
    /// </summary>
    public GameObject prefabBackAiCar;

    /// <summary>
    /// The player's car.
    /// </summary>
    [HideInInspector]
    public WMCar racer;
    /// <summary>
    /// The cars by standing, the leader first.
    /// </summary>
    [HideInInspector]
    public WMCar[] cars;
    /// <summary>
    /// The racers' entries by standing, the leader first.
    /// </summary>
    [HideInInspector]
    public RaceRegister[] registers;
    [HideInInspector]
    public RaceRegister heroRegister;
    [HideInInspector]
    public CheckPointManager cpm;
    [HideInInspector]
    public N2OPickManager npm;
    [HideInInspector]
    public RaceMode raceMode;
    [HideInInspector]
    public StrategyManager strategyMgr;
    [HideInInspector]
    public BackAiCarManager backAiMgr;

    public int PlayerCount
    {
        get { return cars.Length; }
    }

    protected virtual void Awake()
    {
        instance = this;
        isFinish = false;
    }

    protected virtual void Start()
    {
        BuildRace();
    }

    /// <summary>
    /// Lays the road, puts the racers on the grid, and sets up the pickups and the traffic.
    /// </summary>
    protected virtual void BuildRace()
    {
        LevelInfo info = levelConfig.info;
        raceway.Build(info.TrackInfo.Length);
        npm = new N2OPickManager(info.TrackInfo, raceway, levelConfig.IsRacingReverse());
        StartRound();
        backAiMgr = BackAiCarManager.Setup(this);
    }

    /// <summary>
    /// The race from its start: the racers on the grid behind the start line (the AI first, the
    /// player last), each with a new register; the race type's mode, the checkpoints and the AI's
    /// strategy.
    /// </summary>
    private void StartRound()
    {
        isFinish = false;
        LevelInfo info = levelConfig.info;
        bool reverse = levelConfig.IsRacingReverse();
        List<VehicleInfo> vehicles = GetAIVehicles();
        vehicles.Add(levelConfig.hero);
        cars = new WMCar[vehicles.Count];
        registers = new RaceRegister[vehicles.Count];
        WMSectionPositionInfo place = new WMSectionPositionInfo();
        for (int i = 0; i < vehicles.Count; i++)
        {
            float back = GRID_LINE_SPACE + (i / 2) * GRID_ROW_SPACE;
            raceway.FindSection(reverse ? back : raceway.RoadLength - back, place);
            Vector3 forward = reverse ? -place.directionForward : place.directionForward;
            Vector3 position = place.position + place.directionRight * (i % 2 == 0 ? -GRID_SIDE_SPACE : GRID_SIDE_SPACE);
            WMCar car = CreateCar(vehicles[i], position, Quaternion.LookRotation(forward));
            WMRaceWayAwareness wayKnow = car.GetComponent<WMRaceWayAwareness>();
            if (wayKnow == null)
            {
                wayKnow = car.gameObject.AddComponent<WMRaceWayAwareness>();
            }
            car.carId = i;
            car.carType = vehicles[i].isHero ? WMCar.CarType.HERO : GetAIType(i, vehicles.Count - 1);
            RaceRegister register = new RaceRegister(vehicles[i], car, wayKnow, levelConfig.circles, raceway.RoadLength, reverse);
            car.register = register;
            cars[i] = car;
            registers[i] = register;
            if (vehicles[i].isHero)
            {
                racer = car;
                heroRegister = register;
            }
        }
        raceMode = null;
        UpdateStandings();
        raceMode = CreateRaceMode(info.RaceType);
        cpm = new CheckPointManager(info.TrackInfo, reverse, info.TimeLimitPassStandard[2], heroRegister, raceMode);
        strategyMgr = StrategyManager.Init(this);
    }

    /// <summary>
    /// The race starts again from the grid: new cars and registers, the pickups all back, the
    /// traffic anew.
    /// </summary>
    public void Restart()
    {
        foreach (WMCar car in cars)
        {
            Destroy(car.gameObject);
        }
        Destroy(strategyMgr);
        Time.timeScale = 1f;
        npm.Reset();
        StartRound();
        // Traffic not yet started is laid by its own Start.
        if (backAiMgr.totalCount != null)
        {
            backAiMgr.Reset();
        }
    }

    /// <summary>
    /// The level's AI, or an award-rank match's.
    /// </summary>
    private List<VehicleInfo> GetAIVehicles()
    {
        List<VehicleInfo> vehicles = new List<VehicleInfo>();
        if (levelConfig.matchAI != null)
        {
            foreach (EntityAwardRankAIInfo ai in levelConfig.matchAI.aiList)
            {
                vehicles.Add(new VehicleInfo(false, ai.aiName, ai.aiIcon ?? 0, CarInfoManager.GetCarInfoByGID(ai.carId.Value)));
            }
        }
        else
        {
            foreach (AIInfo ai in AIInfoManager.GetAIInfosByLevelId(levelConfig.info.Id))
            {
                vehicles.Add(new VehicleInfo(false, ai.RoleInfo.Name, ai.RoleInfo.ID, ai.CarInfo));
            }
        }
        return vehicles;
    }

    /// <summary>
    /// The AI's tiers in the order the level lists them: the first third hard, then mid, then low.
    /// </summary>
    private static WMCar.CarType GetAIType(int index, int count)
    {
        switch (index * 3 / count)
        {
            case 0:
                return WMCar.CarType.AI_HARD;
            case 1:
                return WMCar.CarType.AI_MID;
            default:
                return WMCar.CarType.AI_LOW;
        }
    }

    /// <summary>
    /// The racer's car in his car's current paint, driven by the player or the AI.
    /// </summary>
    protected virtual WMCar CreateCar(VehicleInfo vehicle, Vector3 position, Quaternion rotation)
    {
        CarInfo carInfo = vehicle.carInfo;
        GameObject go = CarFacotry.CreateRaceCar(carInfo.Alias, position, rotation, carInfo.GetCurrentSelectedPaint(), !vehicle.isHero);
        if (vehicle.isHero)
        {
            return go.AddComponent<WMCar_Hero>();
        }
        return go.AddComponent<WMCar_AI>();
    }

    /// <summary>
    /// The mode of the level's race type: the total-time clock of a time trial, the knock-out clock
    /// of a knockout; the other types only count places.
    /// </summary>
    private RaceMode CreateRaceMode(RaceTypeInfo type)
    {
        string spriteName = "RaceType" + type.Id;
        switch (type.Id)
        {
            case RaceTypeInfoData.RT_TIME:
                return new RaceMode_TotalTime(raceUI, spriteName, type.Desc);
            case RaceTypeInfoData.RT_KNOCKOUT:
                return new RaceMode_TimeOut(raceUI, spriteName, type.Desc);
            default:
                return new RaceMode(raceUI, spriteName, type.Desc);
        }
    }

    protected virtual void Update()
    {
        // The clock starts once the cars stand on the grid, having taken their vehicles.
        if (isFinish || registers == null || racer.carGid == 0)
        {
            return;
        }
        float deltaTime = Time.deltaTime;
        foreach (RaceRegister register in registers)
        {
            register.UpdateRace(deltaTime);
        }
        UpdateStandings();
        npm.UpdatePickups(registers, deltaTime);
        cpm.UpdateCheckPoints();
        raceMode.Update(deltaTime);
        if (!isFinish && heroRegister.isFinishedLaps)
        {
            Finished(StopRoundState.BecausePlayerFinished);
        }
    }

    /// <summary>
    /// Sorts the racers: those who finished by their finishing time, then those racing by distance,
    /// then those knocked out, the last knocked out first.
    /// </summary>
    private void UpdateStandings()
    {
        RaceRegister[] sorted = (RaceRegister[])registers.Clone();
        System.Array.Sort(sorted, CompareRegisters);
        int heroStanding = heroRegister != null ? heroRegister.standing : -1;
        for (int i = 0; i < sorted.Length; i++)
        {
            sorted[i].standing = i;
            sorted[i].car.standing = i;
            cars[i] = sorted[i].car;
        }
        registers = sorted;
        if (raceMode != null && heroRegister.standing != heroStanding)
        {
            raceMode.OnNewStanding(heroRegister.standing);
        }
    }

    private static int CompareRegisters(RaceRegister a, RaceRegister b)
    {
        int groupA = Group(a);
        int groupB = Group(b);
        if (groupA != groupB)
        {
            return groupA.CompareTo(groupB);
        }
        switch (groupA)
        {
            case 0:
                return a.totalTime.CompareTo(b.totalTime);
            case 1:
                return b.passDistance.CompareTo(a.passDistance);
            default:
                // Knocked out: the kick time is kept in totalTime, the later the better.
                return b.totalTime.CompareTo(a.totalTime);
        }
    }

    private static int Group(RaceRegister register)
    {
        if (register.isFinishedLaps)
        {
            return 0;
        }
        return register.finishedStatus == RaceRegister.STATUS_KICKED_OUT ? 2 : 1;
    }

    /// <summary>
    /// The knockout clock ran out: the last racer still racing is out. When that is the player,
    /// his race is over.
    /// </summary>
    public void KickoutRacersByTime(StopRoundState state)
    {
        for (int i = registers.Length - 1; i >= 0; i--)
        {
            RaceRegister register = registers[i];
            if (!register.isStopped)
            {
                register.Stop(RaceRegister.STATUS_KICKED_OUT);
                register.car.gameObject.SetActive(false);
                UpdateStandings();
                if (register == heroRegister)
                {
                    Finished(StopRoundState.BecausePlayerKickedOut);
                }
                return;
            }
        }
    }

    /// <summary>
    /// Ends the race for the reason given: the player's race stops with its status, the racers
    /// still on the way get the time they would finish in, and the standings are fixed.
    /// </summary>
    public void Finished(StopRoundState state)
    {
        if (isFinish)
        {
            return;
        }
        isFinish = true;
        if (!heroRegister.isFinishedLaps)
        {
            if (state != StopRoundState.BecausePlayerKickedOut)
            {
                // An unfinished run has no time (the result shows it as such).
                heroRegister.Stop(RaceRegister.STATUS_TIME_OVER);
                heroRegister.totalTime = -1f;
            }
        }
        foreach (RaceRegister register in registers)
        {
            if (!register.isStopped)
            {
                register.EstimateTotalTime();
                register.Stop(RaceRegister.STATUS_FINISHED);
            }
        }
        UpdateStandings();
        OnRaceEnd();
    }

    /// <summary>
    /// The result opens here, on the fixed registers: NewResultController.Create(registers).
    /// </summary>
    protected virtual void OnRaceEnd()
    {
        NewResultController.Create(registers);
    }

    /// <summary>
    /// Holds the race still (a tutorial step's message).
    /// </summary>
    public void Suspend()
    {
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Lets the race go on after Suspend.
    /// </summary>
    public void Continue()
    {
        Time.timeScale = 1f;
    }
}
