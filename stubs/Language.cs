// Stand-in for the localization plug-in that the scripts call as Language (not that plug-in): a small
// working replacement. Its tables ship with the game in src/Languages/<CODE>.txt, one key=value a line.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Language
{
    static readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

    /// <summary>The chosen code, kept in PlayerPrefs "Language" so that it lasts; EN until one is chosen.</summary>
    public static string CurrentLanguage()
    {
        return PlayerPrefs.HasKey("Language") ? PlayerPrefs.GetString("Language") : "EN";
    }

    public static void SwitchLanguage(string code)
    {
        PlayerPrefs.SetString("Language", code);
    }

    /// <summary>The text in the chosen language; a code without a table reads EN's, a key the table lacks reads as itself.</summary>
    public static string Get(string key)
    {
        Dictionary<string, string> table = Table(CurrentLanguage()) ?? Table("EN");
        return table.TryGetValue(key, out string text) ? text : key;
    }

    static Dictionary<string, string> Table(string code)
    {
        if (!tables.TryGetValue(code, out Dictionary<string, string> table))
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Languages", code + ".txt");
            if (File.Exists(path))
            {
                table = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) table[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            tables[code] = table;
        }
        return table;
    }
}
