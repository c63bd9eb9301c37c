using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// The loading scene, its card and the controller that loads the track.
    /// </summary>
    static partial void AddRaceStart(List<SceneRoot> common, Dictionary<string, SceneRoot[]> table)
    {
        table[RaceGhostManager.LOADING_SCENE] = new[] { new SceneRoot("Loading", "Untagged", typeof(LoadingView), typeof(LoadingController)) };
    }
}
