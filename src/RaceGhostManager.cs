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
