/*
 * Runs the game without a screen, driven by text: Main takes the data folder from a --data
 * argument, points the client's online setting at a local server, starts the first scene, and then
 * passes each input line to Commands.Run and prints its reply. Game time moves only when a command
 * steps frames: wait runs whole frames, key runs two, and the others run none. The loop ends at
 * quit, at the end of input, or when the engine reports that the game asked to quit, and all three
 * reach the final PlayerPrefs.Save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Starts the game at its first scene and reads the host's commands from standard input, one a
/// line: wait SECONDS, click PATH, press PATH, release PATH, key NAME, tilt X, show [PATH],
/// prefs, scene, quit.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string data = "run-data";
        // The bound stops one short of the end, so a --data with nothing after it is ignored; if
        // the flag appears twice, the later value wins.
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--data") data = args[i + 1];
        }
        // The game server's stand-in, on a free loopback port the client's setting points at.
        OnlineSettings.ServerAddress = GameServer.Start().Address;
        Scenes.Start(System.IO.Path.GetFullPath(data));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            if (line == "quit") break;
            Console.WriteLine(Commands.Run(line));
            // Checked after every command, so frames run by wait or key that make the game quit
            // end the host without reading any further lines.
            if (Engine.QuitRequested)
            {
                Console.WriteLine("the game quit");
                break;
            }
        }
        PlayerPrefs.Save();
        return 0;
    }
}

/// <summary>The host's commands, for a person at the console and for the tests.</summary>
public static class Commands
{
    public static string Run(string line)
    {
        // Only the first space splits, so a path containing spaces stays whole in arg; a bare
        // command gets an empty arg.
        string[] parts = line.Split(new[] { ' ' }, 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "wait":
                float seconds;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f)
                    return "wait needs a number of seconds";
                // Engine.Run rounds to whole 1/30 s frames, so wait 0.01 runs no frame at all
                // while the reply still echoes 0.01.
                Engine.Run(seconds);
                return "waited " + arg + " s";
            case "click":
                return Tap(arg, "OnClick", null, "clicked ");
            case "press":
                return Tap(arg, "OnPress", true, "pressed ");
            case "release":
                return Tap(arg, "OnPress", false, "released ");
            case "key":
                KeyCode key;
                if (!Enum.TryParse(arg, out key)) return "no key named " + arg;
                Input.Tap(key);
                // Two frames run after the tap, moving game time on by 2/30 s, so the key's effect
                // is in place before the reply.
                Engine.Step();
                Engine.Step();
                return "key " + key;
            case "tilt":
                float x;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return "tilt needs a number from -1 to 1";
                // Input gets the value clamped to -1..1, while the reply echoes the parsed number
                // unclamped: tilt 2 sets 1 and replies tilt 2.
                Input.Tilt(Mathf.Clamp(x, -1f, 1f));
                return "tilt " + x.ToString(CultureInfo.InvariantCulture);
            case "show":
                return Show(arg);
            case "prefs":
                StringBuilder prefs = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in PlayerPrefs.All())
                    prefs.Append(pair.Key).Append(" = ").Append(pair.Value.Substring(1)).Append('\n');
                return prefs.Length == 0 ? "no saved values" : prefs.ToString().TrimEnd('\n');
            case "scene":
                return Application.loadedLevelName;
            default:
                return "unknown command: " + parts[0] + " (wait, click, press, release, key, tilt, show, prefs, scene, quit)";
        }
    }

    /// <summary>Sends a tap's message to the object at the path, as NGUI does for a touch.</summary>
    private static string Tap(string path, string message, object value, string done)
    {
        GameObject go = Engine.FindPath(path, false);
        if (go == null) return "no object at " + path;
        if (!go.activeInHierarchy) return path + " is not active";
        // A click first sends OnPress true and then false, as a touch does before NGUI's OnClick;
        // whether those two are answered does not change the reply.
        if (message == "OnClick")
        {
            Engine.Send(go, "OnPress", true);
            Engine.Send(go, "OnPress", false);
        }
        if (!Engine.Send(go, message, value)) return path + " does not answer a tap";
        return done + path;
    }

    public static string Show(string path)
    {
        GameObject[] roots;
        if (path.Length > 0)
        {
            GameObject go = Engine.FindPath(path, false);
            if (go == null) return "no object at " + path;
            if (!go.activeInHierarchy) return path + " is not active";
            roots = new[] { go };
        }
        else
        {
            roots = Engine.Roots();
        }
        StringBuilder sb = new StringBuilder();
        foreach (GameObject root in roots)
        {
            if (root.activeSelf) Describe(root, path.Length > 0 ? path : root.name, sb);
        }
        return sb.Length == 0 ? "nothing is shown" : sb.ToString().TrimEnd('\n');
    }

    private static void Describe(GameObject go, string path, StringBuilder sb)
    {
        sb.Append(path);
        UILabel label = Engine.Peek<UILabel>(go);
        if (label != null && label.enabled) sb.Append("  label \"").Append(label.text).Append('"');
        UISprite sprite = Engine.Peek<UISprite>(go);
        if (sprite != null && sprite.enabled) sb.Append("  sprite ").Append(sprite.spriteName);
        UIEventListener listener = Engine.Peek<UIEventListener>(go);
        UIButton look = Engine.Peek<UIButton>(go);
        if (listener != null || look != null)
        {
            // A button reads as off when its UIButton is disabled, when there is no
            // UIEventListener, or when the listener has neither onClick nor onPress; so a UIButton
            // with no listener always shows [button: off].
            bool off = (look != null && !look.enabled) || listener == null || (listener.onClick == null && listener.onPress == null);
            sb.Append(off ? "  [button: off]" : "  [button]");
        }
        sb.Append('\n');
        foreach (Transform child in go.transform)
        {
            // An inactive child is left out together with its whole subtree; child paths join
            // names with '/', the form that FindPath and click accept.
            if (child.gameObject.activeSelf) Describe(child.gameObject, path + "/" + child.name, sb);
        }
    }
}
