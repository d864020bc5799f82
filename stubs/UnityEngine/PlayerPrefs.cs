// Stand-in for UnityEngine.PlayerPrefs: kept in a plain text file, one "key=type:value" a line,
// read at the first use and written on Save and on quit. The file is PlayerPrefs.txt in the working
// folder, or the path that the PLAYERPREFS environment variable gives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Unity's PlayerPrefs also offers DeleteKey and DeleteAll, which this stub does not have.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        public static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") is string p && p != "" ? p : "PlayerPrefs.txt";

        /// <summary>Forgets what is in memory, so the next use reads the file again.</summary>
        public static void Reload() { values = null; }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return values;
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    int eq = line.IndexOf('='), colon = eq < 0 ? -1 : line.IndexOf(':', eq);
                    if (colon < 0) continue;
                    string key = Unescape(line.Substring(0, eq)), type = line.Substring(eq + 1, colon - eq - 1), v = line.Substring(colon + 1);
                    values[key] = type == "int" ? int.Parse(v, CultureInfo.InvariantCulture)
                        : type == "float" ? float.Parse(v, CultureInfo.InvariantCulture)
                        : (object)Unescape(v);
                }
                return values;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("=", "\\e");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 'n' ? '\n' : c == 'e' ? '=' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0);
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save()
        {
            var lines = Values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p =>
                Escape(p.Key) + "=" + (p.Value is int i ? "int:" + i.ToString(CultureInfo.InvariantCulture)
                    : p.Value is float f ? "float:" + f.ToString("R", CultureInfo.InvariantCulture)
                    : "string:" + Escape((string)p.Value)));
            File.WriteAllLines(FilePath, lines);
        }
    }
}
