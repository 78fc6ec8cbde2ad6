// Stand-in for the Unity engine: PlayerPrefs, kept in a file (PlayerPrefs.txt) in Application.persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, KeyValuePair<char, string>> s_Values;
        static string s_LoadedFrom;

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            KeyValuePair<char, string> v;
            int result;
            if (TryGet(key, out v) && v.Key == 'i' && int.TryParse(v.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                return result;
            return defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            KeyValuePair<char, string> v;
            if (TryGet(key, out v) && v.Key == 's')
                return v.Value;
            return defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, 's', value ?? string.Empty);
        }

        static string FilePath
        {
            get { return Application.persistentDataPath + "/PlayerPrefs.txt"; }
        }

        static Dictionary<string, KeyValuePair<char, string>> Values
        {
            get
            {
                string path = FilePath;
                if (s_Values == null || s_LoadedFrom != path)
                {
                    s_Values = Load(path);
                    s_LoadedFrom = path;
                }
                return s_Values;
            }
        }

        static bool TryGet(string key, out KeyValuePair<char, string> value)
        {
            lock (s_Lock)
                return Values.TryGetValue(key ?? string.Empty, out value);
        }

        static void Set(string key, char type, string value)
        {
            lock (s_Lock)
            {
                Values[key ?? string.Empty] = new KeyValuePair<char, string>(type, value);
                // Every Set rewrites the whole file at once in this stub, unlike Unity, which
                // keeps changes in memory until PlayerPrefs.Save is called or the application
                // quits.
                Save(FilePath, s_Values);
            }
        }

        // One entry a line: type (i or s), tab, key, tab, value; backslash, tab and line breaks escaped.
        static Dictionary<string, KeyValuePair<char, string>> Load(string path)
        {
            Dictionary<string, KeyValuePair<char, string>> values = new Dictionary<string, KeyValuePair<char, string>>();
            if (!File.Exists(path))
                return values;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3 || parts[0].Length != 1)
                    continue;
                values[Unescape(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Unescape(parts[2]));
            }
            return values;
        }

        static void Save(string path, Dictionary<string, KeyValuePair<char, string>> values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, KeyValuePair<char, string>> e in values)
                sb.Append(e.Value.Key).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(e.Value.Value)).Append('\n');
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        internal static void ClearCache()
        {
            lock (s_Lock)
            {
                s_Values = null;
                s_LoadedFrom = null;
            }
        }
    }
}
