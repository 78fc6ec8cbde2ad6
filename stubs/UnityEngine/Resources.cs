// Stand-in for the Unity engine: Resources (text and bytes shipped under <dataPath>/Resources load as TextAsset;
// prefabs and art that are not here load as blank placeholders) and TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];

        public TextAsset()
        {
        }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes ?? new byte[0];
        }

        public string text
        {
            get { return DecodeText(m_Bytes); }
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public override string ToString()
        {
            return text;
        }

        /// <summary>UTF-8 text, without the byte order mark (UTF-16 when its mark says so), as Unity reads text.</summary>
        internal static string DecodeText(byte[] data)
        {
            if (data == null || data.Length == 0)
                return string.Empty;
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
                return Encoding.UTF8.GetString(data, 3, data.Length - 3);
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
                return Encoding.Unicode.GetString(data, 2, data.Length - 2);
            if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(data, 2, data.Length - 2);
            return Encoding.UTF8.GetString(data);
        }
    }

    public static class Resources
    {
        static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", "" };
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>A TextAsset for a text or bytes file under Resources/ (when the type allows one); otherwise a blank
        /// placeholder of the type asked for (a GameObject when the type is GameObject or not given), the same object each time.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
                return null;
            Type type = systemTypeInstance ?? typeof(Object);
            // A prefab is one asset whether it is asked for as an Object or as a GameObject.
            if (type == typeof(Object) && FindTextFile(path) == null)
                type = typeof(GameObject);
            string key = type.FullName + "|" + path;
            Object loaded;
            if (s_Loaded.TryGetValue(key, out loaded) && loaded)
                return loaded;

            string name = path.Substring(path.LastIndexOf('/') + 1);
            loaded = null;
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                string file = FindTextFile(path);
                if (file != null)
                    loaded = new TextAsset(name, File.ReadAllBytes(file));
            }
            if (loaded == null)
            {
                if (type == typeof(Object) || type == typeof(GameObject))
                    // A placeholder prefab carries a RectTransform, as the UI prefabs the views load do.
                    loaded = new GameObject(name, true, new[] { typeof(RectTransform) });
                else
                    loaded = Placeholder(type, name);
            }
            if (loaded != null)
                s_Loaded[key] = loaded;
            return loaded;
        }

        static Object Placeholder(Type type, string name)
        {
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type == typeof(TextAsset))
                return null;
            try
            {
                Object o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                return o;
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }

        static string FindTextFile(string path)
        {
            string root = Application.dataPath + "/Resources/";
            foreach (string ext in s_TextExtensions)
            {
                string file = root + path + ext;
                if (File.Exists(file))
                    return file;
            }
            return null;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        internal static void ClearCache()
        {
            s_Loaded.Clear();
        }
    }
}
