// Stand-in for UnityEngine.PlayerPrefs: whole numbers kept in PlayerPrefs.txt in the working folder,
// so saved settings survive a restart.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
    const string file = "PlayerPrefs.txt";
    static readonly Dictionary<string, int> values = File.Exists(file)
        ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
        : new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue)
    {
        return values.TryGetValue(key, out int value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }

    public static void Save()
    {
        File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
