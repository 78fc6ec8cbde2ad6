// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object (identity, name, Destroy, Instantiate, FindObjectOfType).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextInstanceID;

        int m_InstanceID;
        string m_Name = string.Empty;
        internal bool m_Destroyed;

        public Object()
        {
            m_InstanceID = System.Threading.Interlocked.Increment(ref s_NextInstanceID);
        }

        /// <summary>A shallow copy with its own identity (Instantiate of an asset that is not a GameObject).</summary>
        internal Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = System.Threading.Interlocked.Increment(ref s_NextInstanceID);
            copy.m_Destroyed = false;
            return copy;
        }

        public string name
        {
            get
            {
                Component c = this as Component;
                if (c != null && !ReferenceEquals(c.m_GameObject, null))
                    return c.m_GameObject.m_Name;
                return m_Name;
            }
            set
            {
                Component c = this as Component;
                if (c != null && !ReferenceEquals(c.m_GameObject, null))
                    c.m_GameObject.m_Name = value ?? string.Empty;
                else
                    m_Name = value ?? string.Empty;
            }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && ReferenceEquals(o, null))
                return false;
            return CompareBaseObjects(this, o);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        static bool IsNullOrDestroyed(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        static bool CompareBaseObjects(Object a, Object b)
        {
            bool aNull = IsNullOrDestroyed(a);
            bool bNull = IsNullOrDestroyed(b);
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareBaseObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareBaseObjects(x, y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNullOrDestroyed(exists);
        }

        // ---- destruction ----

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNullOrDestroyed(obj))
                return;
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void DestroyObject(Object obj, float t)
        {
            Destroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNullOrDestroyed(obj))
                return;
            PlayerLoop.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNullOrDestroyed(target))
                return;
            GameObject go = target as GameObject;
            if (go == null && target is Component)
                go = ((Component)target).gameObject;
            if (go != null)
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        // ---- instantiation ----

        public static Object Instantiate(Object original)
        {
            return Instantiation.Clone(original, null, false, false, default(Vector3), default(Quaternion));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Instantiation.Clone(original, null, false, true, position, rotation);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Instantiation.Clone(original, parent, false, false, default(Vector3), default(Quaternion));
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        // ---- finding ----

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in PlayerLoop.SceneObjectsSnapshot())
            {
                if (go.m_Destroyed || !go.activeInHierarchy)
                    continue;
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                        return c;
            }
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in PlayerLoop.SceneObjectsSnapshot())
            {
                if (go.m_Destroyed || !go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    found.Add(go);
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                        found.Add(c);
            }
            return found.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++)
                result[i] = (T)all[i];
            return result;
        }
    }

    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }

    /// <summary>Instantiate: a deep copy of a GameObject hierarchy and its components, serialized fields copied and
    /// references inside the copied hierarchy pointing at the copy.</summary>
    internal static class Instantiation
    {
        sealed class RefComparer : IEqualityComparer<Object>
        {
            public bool Equals(Object x, Object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(Object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }

        const int MaxDepth = 7;

        internal static Object Clone(Object original, Transform parent, bool worldSpace, bool setPosRot, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            Component comp = original as Component;
            GameObject source = original as GameObject ?? (comp != null ? comp.m_GameObject : null);
            if (source == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefComparer());
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root;
            PlayerLoop.SuspendLifecycle();
            try
            {
                root = CopyTree(source, map, pairs);
                foreach (KeyValuePair<Component, Component> pair in pairs)
                    CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
                root.name = source.name + "(Clone)";

                Transform t = root.m_Transform;
                Transform from = source.m_Transform;
                if (parent == null && !setPosRot && from.m_Parent != null)
                {
                    t.position = from.position;
                    t.rotation = from.rotation;
                }
                if (parent != null)
                    t.SetParent(parent, worldSpace);
                if (setPosRot)
                {
                    t.position = position;
                    t.rotation = rotation;
                }
            }
            finally
            {
                PlayerLoop.ResumeLifecycle();
            }
            PlayerLoop.ActivateNew(root);
            if (comp != null)
            {
                Object mapped;
                return map.TryGetValue(comp, out mapped) ? mapped : null;
            }
            return root;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            Transform st = source.m_Transform;
            bool rect = st is RectTransform;
            GameObject go = new GameObject(source.name, false, rect ? new[] { typeof(RectTransform) } : null);
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.tag = source.tag;
            go.layer = source.layer;
            go.hideFlags = source.hideFlags;
            map[source] = go;
            map[st] = go.m_Transform;
            go.m_Transform.CopyLocalValues(st);

            foreach (Component c in source.m_Components.ToArray())
            {
                if (c.m_Destroyed || c is Transform)
                    continue;
                Component copy = Component.Create(c.GetType(), go);
                go.m_Components.Add(copy);
                Behaviour b = c as Behaviour;
                if (b != null)
                    ((Behaviour)copy).m_Enabled = b.m_Enabled;
                copy.hideFlags = c.hideFlags;
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
                PlayerLoop.ComponentAdded(copy);
            }

            foreach (Transform child in st.m_Children.ToArray())
            {
                if (child.m_Destroyed)
                    continue;
                GameObject childCopy = CopyTree(child.m_GameObject, map, pairs);
                Transform ct = childCopy.m_Transform;
                PlayerLoop.RootChanged(ct, false);
                ct.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(ct);
            }
            return go;
        }

        static bool IsCoreBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(Transform) || t == typeof(RectTransform) || t == typeof(GameObject) || t == typeof(ScriptableObject);
        }

        static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        static bool IsSystemType(Type t)
        {
            string n = t.Assembly.GetName().Name;
            return n == "mscorlib" || n == "System" || n.StartsWith("System.", StringComparison.Ordinal) || n == "netstandard";
        }

        static bool IsSerializedField(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized)
                return false;
            if (IsEngineType(f.DeclaringType))
                return true;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        /// <summary>Types that Unity's serializer keeps: primitives, strings, enums, engine objects and structs,
        /// [Serializable] classes and structs of the project, and arrays and List&lt;T&gt; of those.</summary>
        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal))
                return true;
            if (typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t.IsPointer || t.IsGenericType)
                return false;
            if (IsSystemType(t))
                return false;
            if (t.IsValueType)
                return IsEngineType(t) || t.IsSerializable;
            return t.IsSerializable;
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = type; t != null && t != typeof(object) && !IsCoreBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerializedField(f) || !IsSerializableType(f.FieldType))
                        continue;
                    object copied;
                    if (TryCopyValue(f.GetValue(src), map, depth, out copied))
                        f.SetValue(dst, copied);
                }
            }
        }

        static bool TryCopyValue(object value, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            if (value == null)
                return true;
            Object obj = value as Object;
            if (!ReferenceEquals(obj, null))
            {
                Object mapped;
                if (map.TryGetValue(obj, out mapped))
                    result = mapped;
                return true;
            }
            Type vt = value.GetType();
            if (vt.IsPrimitive || vt.IsEnum || value is string || value is decimal)
                return true;
            if (!IsSerializableType(vt))
                return false;
            if (vt.IsArray)
            {
                Array from = (Array)value;
                Array to = Array.CreateInstance(vt.GetElementType(), from.Length);
                for (int i = 0; i < from.Length; i++)
                {
                    object item;
                    if (TryCopyValue(from.GetValue(i), map, depth + 1, out item))
                        to.SetValue(item, i);
                }
                result = to;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                System.Collections.IList from = (System.Collections.IList)value;
                System.Collections.IList to = (System.Collections.IList)Activator.CreateInstance(vt, from.Count);
                foreach (object element in from)
                {
                    object item;
                    to.Add(TryCopyValue(element, map, depth + 1, out item) ? item : null);
                }
                result = to;
                return true;
            }
            if (vt.IsValueType && IsEngineType(vt))
                return true;
            if (depth >= MaxDepth)
                return false;
            object copy = vt.IsValueType || vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null
                ? System.Runtime.Serialization.FormatterServices.GetUninitializedObject(vt)
                : Activator.CreateInstance(vt, true);
            CopyFields(value, copy, vt, map, depth + 1);
            result = copy;
            return true;
        }
    }
}
