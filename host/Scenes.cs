using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's scene table: for each scene, its root objects (name, tag) and the game's
/// components on each, one line a root object. That is all of a scene that is written.
/// </summary>
public static class Scenes
{
    public const string First = "Logo";

    private static readonly Dictionary<string, SceneRoot[]> table = new Dictionary<string, SceneRoot[]>
    {
        { "Logo", new[] { new SceneRoot("Logo", "Untagged", typeof(Logo)) } },
        // The common menu scene; its root objects come with the menu.
        { "TestScene", new SceneRoot[0] },
    };

    public static SceneRoot[] Get(string name)
    {
        SceneRoot[] roots;
        return table.TryGetValue(name, out roots) ? roots : null;
    }

    /// <summary>Points the engine at this table, installs the phone's SDK classes, chooses the data folder and builds the first scene.</summary>
    public static void Start(string dataPath)
    {
        Engine.SceneTable = Get;
        Phone.Install();
        Engine.Start(dataPath, First);
    }
}
