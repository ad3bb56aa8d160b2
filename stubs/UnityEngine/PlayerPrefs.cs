// Stands in for Unity's PlayerPrefs: saved integers kept in a file, so that what one run saves is
// there in the next. Not Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file the values are kept in; a host may point it elsewhere.</summary>
        public static string path = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
                Environment.SpecialFolderOption.DoNotVerify), "unity3d", "PlayerPrefs");

        /// <summary>The value saved under key, or 0 for a key never set.</summary>
        public static int GetInt(string key) => Read().TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            var values = Read();
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var lines = new List<string>();
            foreach (var pair in values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(path, lines);
        }

        static Dictionary<string, int> Read()
        {
            var values = new Dictionary<string, int>();
            if (!File.Exists(path)) return values;
            foreach (var line in File.ReadAllLines(path))
            {
                var split = line.LastIndexOf('=');
                if (split > 0 && int.TryParse(line.Substring(split + 1), out var value))
                    values[line.Substring(0, split)] = value;
            }
            return values;
        }
    }
}
