using UnityEngine;

/// <summary>
/// The race that records the player's run for a replay (Playback reads it: its cars, the nitro
/// pickups and the camera's radial blur). Its static side starts a race: it keeps the race's
/// configuration and opens the loading screen, which loads the level's track scene.
/// </summary>
public class RaceGhostManager : RaceManager
{
    /// <summary>
    /// The loading screen's scene (LoadingController, LoadingView).
    /// </summary>
    public const string LOADING_SCENE = "LoadingScene";

    /// <summary>
    /// The level being raced: a level of the map, or the LevelInfoMatch of an award-rank match.
    /// </summary>
    public static LevelInfo currentLevelInfo;

    /// <summary>
    /// The player's racer and the number of racers, the player included.
    /// </summary>
    public static VehicleInfo heroInfo;
    public static int playerCount;

    /// <summary>
    /// Whether the race records the player's run (Playback).
    /// </summary>
    public static bool NeedPlayBack;

    /// <summary>
    /// The camera that follows the player's car.
    /// </summary>
    public CarCamera carCamera;

    private Playback recorder;
    private WMCar recordedRacer;

    /// <summary>
    /// With NeedPlayBack the race records the player's run: its first frame is the grid at time 0,
    /// then a frame each step; a restart records anew.
    /// </summary>
    protected override void Update()
    {
        if (NeedPlayBack && racer != null && racer.carGid != 0 && racer != recordedRacer && !isFinish)
        {
            recordedRacer = racer;
            recorder = new Playback();
            recorder.Init();
            recorder.UpdateRecode(true);
        }
        base.Update();
        if (recorder != null && !isFinish)
        {
            recorder.UpdateRecode();
        }
    }

    /// <summary>
    /// The replay's last frame and its lap times are written when the race ends.
    /// </summary>
    protected override void OnRaceEnd()
    {
        if (recorder != null)
        {
            recorder.UpdateRecode(true);
            recorder.WriteRecodeEnd();
            recorder = null;
        }
        base.OnRaceEnd();
    }

    /// <summary>
    /// Starts a race the player drives: keeps its configuration, sets the level's track scene as
    /// the scene to load and opens the loading screen.
    /// </summary>
    public static void StartNornalLevel(LevelConfig config, VehicleInfo hero, int count, bool needPlayBack)
    {
        IsNormal = true;
        levelConfig = config;
        currentLevelInfo = config.info;
        heroInfo = hero;
        playerCount = count;
        NeedPlayBack = needPlayBack;
        Constant.SceneName2Load = config.info.TrackInfo.SceneName;
        Application.LoadLevel(LOADING_SCENE);
    }
}
