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
        // The cars' models carry the body's collider: what a car runs into is told by it.
        foreach (string alias in System.Array.ConvertAll(CarInfoData.datas, car => car.Alias))
        {
            table["Prefab/Car/" + alias] = new[] { new SceneRoot(alias, "Untagged", typeof(BoxCollider)) };
        }
        table["Prefab/Car/Ai1"] = new[] { new SceneRoot("Ai1", "Untagged", typeof(BoxCollider)) };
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
    /// The traffic's table, the scenes' inspector data, in its plainest form: on each of the seven
    /// tracks an oncoming car every 400 m from 300 m to 300 m before the end of the track's first
    /// stage, its lane going left, middle, right in turn; and the traffic's model.
    /// </summary>
    private static void TrafficTable(GameObject root)
    {
        BackAiInfoData data = root.GetComponent<BackAiInfoData>();
        for (int i = 0; i < data.data.Length; i++)
        {
            TrackInfo track = System.Array.Find(TrackInfoData.datas, t => t.Id == i);
            List<AiCarInfo> cars = new List<AiCarInfo>();
            for (int at = 300; track != null && at <= track.Length - 300; at += 400)
            {
                cars.Add(new AiCarInfo { aiCarPosition = at, aiCarPoint = (carPoint)(cars.Count % 3) });
            }
            data.data[i] = new BackAiInfo { aiInfo = cars.ToArray() };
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
