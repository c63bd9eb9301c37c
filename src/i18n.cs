using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The game's strings by id, read from Data/strings.tsv beside the game: one "id TAB text" a
/// line, with \n for a line break. A format string keeps the {n} slots its callers fill.
/// </summary>
public class i18n
{
    private static Dictionary<int, string> strings;

    /// <summary>
    /// The language of the strings: 0, the game's first and only language here (Data/strings.tsv,
    /// in English). Another value would hide the online and award-rank parts of the screens.
    /// </summary>
    public static int CurrentLanguage
    {
        get
        {
            return 0;
        }
    }

    private static Dictionary<int, string> Strings
    {
        get
        {
            if (null == strings)
            {
                strings = new Dictionary<int, string>();
                string path = Path.Combine(AppContext.BaseDirectory, "Data", "strings.tsv");
                foreach (string line in File.ReadAllLines(path))
                {
                    int tab = line.IndexOf('\t');
                    int id;
                    if (tab > 0 && int.TryParse(line.Substring(0, tab), out id))
                    {
                        strings[id] = line.Substring(tab + 1).Replace("\\n", "\n");
                    }
                }
            }
            return strings;
        }
    }

    /// <summary>
    /// An id with no text gives "#" and the id, so a missing string shows where it is used.
    /// </summary>
    public static string GetString(int id)
    {
        string text;
        return Strings.TryGetValue(id, out text) ? text : "#" + id;
    }
}
