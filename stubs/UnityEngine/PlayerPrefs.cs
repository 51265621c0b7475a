// Stand-in for Unity's PlayerPrefs: ints and floats kept in PlayerPrefs.txt in the working directory,
// a "key=value" line each, so they last from one run to the next.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string Path = "PlayerPrefs.txt";
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values => values ?? (values = File.Exists(Path)
            ? File.ReadAllLines(Path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>());

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return Values.TryGetValue(key, out var value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Set(string key, string value)
        {
            Values[key] = value;
            // Writes the file at every Set, where Unity writes its preferences at quit or on
            // PlayerPrefs.Save.
            Save();
        }

        private static void Save() => File.WriteAllLines(Path, Values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
