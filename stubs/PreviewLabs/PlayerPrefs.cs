// Replacement for the third-party PreviewLabs PlayerPrefs store: keys and values kept in a plain
// text file in the working folder, read on first use and written on each change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        public const string fileName = "PlayerPrefs.txt";

        /// <summary>
        /// Null until first use; set to null, the next call reads the file again.
        /// </summary>
        public static Dictionary<string, string> values;

        static Dictionary<string, string> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, string>();
                if (File.Exists(fileName))
                {
                    foreach (string line in File.ReadAllLines(fileName))
                    {
                        int tab = line.IndexOf('\t');
                        values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                }
            }
            return values;
        }

        static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(fileName, lines);
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            if (Values().TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values()[key] = value;
            Save();
        }

        public static int GetInt(string key, int defaultValue)
        {
            return int.Parse(GetString(key, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static Color GetColor(string key, Color defaultValue)
        {
            string value = GetString(key, null);
            if (value == null)
            {
                return defaultValue;
            }
            string[] parts = value.Split(' ');
            return new Color(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture), float.Parse(parts[3], CultureInfo.InvariantCulture));
        }

        public static void SetColor(string key, Color value)
        {
            SetString(key, value.r.ToString(CultureInfo.InvariantCulture) + " " + value.g.ToString(CultureInfo.InvariantCulture) + " " + value.b.ToString(CultureInfo.InvariantCulture) + " " + value.a.ToString(CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            Values().Clear();
            Save();
        }
    }
}
