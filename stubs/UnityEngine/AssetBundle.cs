// Stand-in for the Unity engine: AssetBundle and AssetBundleRequest. No real bundle can be read here: a bundle made
// from a file or from bytes hands out blank placeholder assets by name (a GameObject unless another type is asked
// for), and its main asset is a TextAsset holding the bundle's own bytes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundleRequest : AsyncOperation
    {
    }

    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();
        byte[] m_Bytes = new byte[0];
        TextAsset m_MainAsset;
        bool m_Unloaded;

        AssetBundle()
        {
        }

        /// <summary>The bundle in that file, or null (with an error logged) when there is no such file.</summary>
        public static AssetBundle CreateFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = CreateFromMemoryImmediate(File.ReadAllBytes(path));
            bundle.name = Path.GetFileNameWithoutExtension(path);
            return bundle;
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            if (binary == null)
                throw new NullReferenceException("binary is null");
            AssetBundle bundle = new AssetBundle();
            bundle.m_Bytes = binary;
            return bundle;
        }

        public Object mainAsset
        {
            get
            {
                if (!CheckLoaded())
                    return null;
                if (m_MainAsset == null)
                    m_MainAsset = new TextAsset(name, m_Bytes);
                return m_MainAsset;
            }
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        /// <summary>
        /// The placeholder asset of that name and type, the same object each time: a GameObject (outside the scene,
        /// like a prefab) for GameObject or Object, an empty asset of any other asset type, and null for a component
        /// type, as a blank prefab has none.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            if (name == null)
                throw new NullReferenceException("The input asset name cannot be null.");
            if (type == null)
                throw new NullReferenceException("The input type cannot be null.");
            if (!CheckLoaded())
                return null;
            string key = type.FullName + "|" + name;
            Object loaded;
            if (m_Loaded.TryGetValue(key, out loaded) && loaded)
                return loaded;
            loaded = Placeholder(name, type);
            if (loaded != null)
                m_Loaded[key] = loaded;
            return loaded;
        }

        static Object Placeholder(string name, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject))
                return new GameObject(name, true, null);
            if (type == typeof(TextAsset))
                return new TextAsset(name, new byte[0]);
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract || typeof(Component).IsAssignableFrom(type))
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

        /// <summary>Every asset of the type in the bundle. A placeholder bundle has no list of its contents: it holds one
        /// blank asset of the type asked for, named as the bundle (none for a component type).</summary>
        public Object[] LoadAllAssets(Type type)
        {
            Object one = LoadAsset(name ?? string.Empty, type);
            return one != null ? new[] { one } : new Object[0];
        }

        public Object[] LoadAllAssets()
        {
            return LoadAllAssets(typeof(Object));
        }

        /// <summary>Frees the bundle; with true the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Unloaded)
                return;
            m_Unloaded = true;
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_Loaded.Values)
                    if (o)
                        DestroyImmediate(o, true);
                if (m_MainAsset)
                    DestroyImmediate(m_MainAsset, true);
            }
            m_Loaded.Clear();
            m_MainAsset = null;
        }

        bool CheckLoaded()
        {
            if (!m_Unloaded)
                return true;
            Debug.LogError("This AssetBundle has been unloaded: " + name);
            return false;
        }
    }
}
