using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The traffic's prefab (RaceManager.prefabBackAiCar).</summary>
    public const string BackAiCarPrefab = "Prefab/Race/BackAiCar";

    /// <summary>
    /// Each track's scene (TrackInfoData's scene names): the race's screen and sounds (the HUD's
    /// roots), the menu sounds, the traffic's table and the race manager, which lays the road and
    /// the cars itself.
    /// </summary>
    static partial void AddRace(Dictionary<string, SceneRoot[]> table)
    {
        table[BackAiCarPrefab] = new[] { new SceneRoot("BackAiCar", "Untagged", typeof(BackAiCarManager)) };
        foreach (TrackInfo track in TrackInfoData.datas)
        {
            List<SceneRoot> roots = new List<SceneRoot>(RaceHudRoots());
            roots.Add(new SceneRoot("AudioManager", "Untagged", typeof(AudioManager)));
            roots.Add(new SceneRoot("BackAiInfoData", "Untagged", typeof(BackAiInfoData)) { Setup = TrafficTable });
            roots.Add(new SceneRoot("RaceManager", "Untagged", typeof(RaceGhostManager)) { Setup = RaceManagerParts });
            table[track.SceneName] = roots.ToArray();
        }
    }

    /// <summary>
    /// The traffic's table: a spawn list for each of the seven tracks, and the traffic's models.
    /// The lists are the scenes' inspector data, which is not written, so they hold no cars.
    /// </summary>
    private static void TrafficTable(GameObject root)
    {
        BackAiInfoData data = root.GetComponent<BackAiInfoData>();
        for (int i = 0; i < data.data.Length; i++)
        {
            data.data[i] = new BackAiInfo { aiInfo = new AiCarInfo[0] };
        }
        data.aiCarID = new[] { 1 };
    }

    /// <summary>The race manager's screen is the scene's, and its traffic is a prefab.</summary>
    private static void RaceManagerParts(GameObject root)
    {
        RaceManager manager = root.GetComponent<RaceManager>();
        manager.raceUI = Wire(manager.raceUI, Root("RaceUI").GetComponent<RaceUI_NGUI>());
        Object.DestroyImmediate(manager.prefabBackAiCar);
        manager.prefabBackAiCar = Resources.Load<GameObject>(BackAiCarPrefab);
    }
}
