// Stand-in for the Unity engine: the player loop (frames, Awake/OnEnable/Start/Update/LateUpdate/FixedUpdate/OnDisable/OnDestroy,
// end-of-frame destruction, Invoke) and the message dispatch that SendMessage uses. Its public members are the stand-in's own API
// for the host program and the tests: RunFrame, Run, Reset, TargetFrameTime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Transform> s_Roots = new List<Transform>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Object> s_PendingDestroys = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> s_DelayedDestroys = new List<KeyValuePair<Object, float>>();
        static int s_SuspendLifecycle;
        static double s_LastFrameStart = -1;
        static bool s_QuitHandled;
        static int s_MainThreadId = Thread.CurrentThread.ManagedThreadId;

        static PlayerLoop()
        {
            TargetFrameTime = 1f / 60f;
        }

        /// <summary>Seconds a frame lasts at least (RunFrame sleeps the rest); 0 runs frames back to back. Default 1/60.</summary>
        public static float TargetFrameTime { get; set; }

        /// <summary>Runs one frame: Start of new scripts, FixedUpdate steps, Update, Invoke, coroutines, LateUpdate,
        /// end-of-frame destruction and WaitForEndOfFrame. Paces itself to TargetFrameTime.</summary>
        public static void RunFrame()
        {
            s_MainThreadId = Thread.CurrentThread.ManagedThreadId;
            BeginFrame();
            s_Behaviours.RemoveAll(b => b.m_Destroyed);

            RunStarts();
            RunFixedSteps();
            CallAll(LifecycleMethod.Update);
            Invokes.Run();
            Coroutines.Resume(Coroutines.WaitKind.Frame);
            RunStarts();
            CallAll(LifecycleMethod.LateUpdate);
            ProcessDestroys();
            // No rendering happens in this stub, so coroutines waiting on WaitForEndOfFrame resume
            // right after LateUpdate and the destruction pass. Unity resumes them only after
            // cameras and GUI have rendered the frame.
            Coroutines.Resume(Coroutines.WaitKind.EndOfFrame);
            ProcessDestroys();

            if (Application.s_QuitRequested && !s_QuitHandled)
            {
                s_QuitHandled = true;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (!mb.m_Destroyed && mb.m_Awoken)
                        Messages.CallLifecycle(mb, LifecycleMethod.OnApplicationQuit);
            }
        }

        /// <summary>Runs frames until Application.Quit is called or maxFrames frames have run (maxFrames &lt;= 0: no limit).
        /// Returns the number of frames run.</summary>
        public static int Run(int maxFrames)
        {
            int frames = 0;
            while (!Application.s_QuitRequested && (maxFrames <= 0 || frames < maxFrames))
            {
                RunFrame();
                frames++;
            }
            return frames;
        }

        /// <summary>Destroys every scene object (OnDisable/OnDestroy run) and clears the loop's, Time's, Application's quit flag,
        /// Resources', PlayerPrefs' and the mouse's state, so that a test can start afresh. The paths stay as set.</summary>
        public static void Reset()
        {
            // Objects that an OnDestroy creates while the scene goes (a singleton asked for again) go too.
            for (int pass = 0; pass < 10 && s_Roots.Exists(r => r != null && !r.m_Destroyed); pass++)
                foreach (Transform root in s_Roots.ToArray())
                    if (root != null && !root.m_Destroyed)
                        DestroyNow(root.m_GameObject);
            s_Objects.Clear();
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_PendingDestroys.Clear();
            s_DelayedDestroys.Clear();
            s_SuspendLifecycle = 0;
            s_LastFrameStart = -1;
            s_QuitHandled = false;
            s_MainThreadId = Thread.CurrentThread.ManagedThreadId;
            Coroutines.Clear();
            Invokes.Clear();
            Time.ResetClock();
            Application.ResetState();
            Resources.ClearCache();
            PlayerPrefs.ClearCache();
            Input.Reset();
        }

        internal static bool IsMainThread
        {
            get { return Thread.CurrentThread.ManagedThreadId == s_MainThreadId; }
        }

        // ---- frame parts ----

        static void BeginFrame()
        {
            double now = Time.RealNow;
            float target = TargetFrameTime;
            if (target > 0f && s_LastFrameStart >= 0)
            {
                double wait = s_LastFrameStart + target - now;
                if (wait > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                    now = Time.RealNow;
                }
            }
            double dt = s_LastFrameStart < 0 ? Math.Max(target, 0f) : now - s_LastFrameStart;
            s_LastFrameStart = now;
            Time.AdvanceFrame((float)dt);
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started || mb.m_Destroyed || !mb.m_Awoken || !mb.isActiveAndEnabled)
                    continue;
                mb.m_Started = true;
                object result = Messages.CallLifecycle(mb, LifecycleMethod.Start);
                IEnumerator routine = result as IEnumerator;
                if (routine != null && !mb.m_Destroyed && mb.gameObject.activeInHierarchy)
                    Coroutines.Start(mb, routine, "Start");
            }
        }

        static void RunFixedSteps()
        {
            int steps = 0;
            while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time && steps < 100)
            {
                steps++;
                Time.s_FixedTime += Time.fixedDeltaTime;
                Time.s_InFixedStep = true;
                try
                {
                    CallAll(LifecycleMethod.FixedUpdate);
                    Coroutines.Resume(Coroutines.WaitKind.FixedUpdate);
                }
                finally
                {
                    Time.s_InFixedStep = false;
                }
            }
            if (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time)
                Time.s_FixedTime = Time.s_Time;
        }

        static void CallAll(LifecycleMethod method)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && !mb.m_Destroyed && mb.isActiveAndEnabled && Messages.HasLifecycle(mb, method))
                    Messages.CallLifecycle(mb, method);
        }

        // ---- registry (GameObject, Transform) ----

        internal static void Register(GameObject go)
        {
            s_MainThreadId = Thread.CurrentThread.ManagedThreadId;
            s_Objects.Add(go);
            s_Roots.Add(go.m_Transform);
        }

        internal static void MoveIntoAsset(GameObject go)
        {
            RefList.Remove(s_Objects, go);
            RefList.Remove(s_Roots, go.m_Transform);
            go.m_IsAsset = true;
        }

        internal static List<GameObject> SceneObjectsSnapshot()
        {
            return s_Objects;
        }

        internal static void RootChanged(Transform t, bool isRoot)
        {
            if (t.m_GameObject.m_IsAsset)
                return;
            if (isRoot)
                s_Roots.Add(t);
            else
                RefList.Remove(s_Roots, t);
        }

        internal static void ReplaceRoot(Transform old, Transform replacement)
        {
            int i = RefList.IndexOf(s_Roots, old);
            if (i >= 0)
                s_Roots[i] = replacement;
        }

        internal static int RootIndex(Transform t)
        {
            return RefList.IndexOf(s_Roots, t);
        }

        internal static void SetRootIndex(Transform t, int index)
        {
            if (!RefList.Remove(s_Roots, t))
                return;
            s_Roots.Insert(Math.Max(0, Math.Min(index, s_Roots.Count)), t);
        }

        // ---- lifecycle ----

        /// <summary>While suspended (Instantiate building a copy), new components wait for Awake/OnEnable.</summary>
        internal static void SuspendLifecycle()
        {
            s_SuspendLifecycle++;
        }

        internal static void ResumeLifecycle()
        {
            s_SuspendLifecycle--;
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || c.m_GameObject.m_IsAsset)
                return;
            s_Behaviours.Add(mb);
            if (s_SuspendLifecycle == 0 && c.m_GameObject.activeInHierarchy)
                Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.CallLifecycle(mb, LifecycleMethod.Awake);
                if (mb.m_Destroyed || !mb.gameObject.activeInHierarchy)
                    return;
            }
            if (mb.m_Enabled && !mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = true;
                Messages.CallLifecycle(mb, LifecycleMethod.OnEnable);
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Messages.CallLifecycle(mb, LifecycleMethod.OnDisable);
            }
        }

        /// <summary>Runs Awake/OnEnable (or OnDisable, stopping coroutines) through a hierarchy whose activeInHierarchy changed.</summary>
        internal static void HierarchyActivationChanged(GameObject go, bool active)
        {
            if (go.m_IsAsset || s_SuspendLifecycle > 0)
                return;
            WalkActivation(go, active);
        }

        static void WalkActivation(GameObject go, bool active)
        {
            if (go.m_Destroyed || go.activeInHierarchy != active)
                return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed)
                    continue;
                if (go.activeInHierarchy != active)
                    break;
                if (active)
                {
                    Activate(mb);
                }
                else
                {
                    Disable(mb);
                    Coroutines.StopAll(mb);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf)
                    WalkActivation(child.m_GameObject, active);
        }

        /// <summary>Brings a freshly built hierarchy (Instantiate) to life: Awake/OnEnable for its active objects.</summary>
        internal static void ActivateNew(GameObject go)
        {
            if (go.m_IsAsset || !go.activeInHierarchy)
                return;
            WalkActivation(go, true);
        }

        internal static void BehaviourEnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || ReferenceEquals(mb.m_GameObject, null) || mb.m_GameObject.m_IsAsset)
                return;
            if (s_SuspendLifecycle > 0 || !mb.m_GameObject.activeInHierarchy)
                return;
            if (mb.m_Enabled)
                Activate(mb);
            else
                Disable(mb);
        }

        // ---- destruction ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (delay > 0f)
                s_DelayedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.s_Time + delay));
            else if (RefList.IndexOf(s_PendingDestroys, obj) < 0)
                s_PendingDestroys.Add(obj);
        }

        static void ProcessDestroys()
        {
            for (int i = 0; i < s_DelayedDestroys.Count; i++)
            {
                if (s_DelayedDestroys[i].Value <= Time.s_Time)
                {
                    ScheduleDestroy(s_DelayedDestroys[i].Key, 0f);
                    s_DelayedDestroys.RemoveAt(i);
                    i--;
                }
            }
            for (int round = 0; round < 16 && s_PendingDestroys.Count > 0; round++)
            {
                Object[] batch = s_PendingDestroys.ToArray();
                s_PendingDestroys.Clear();
                foreach (Object obj in batch)
                    DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyGameObject(go);
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform && !ReferenceEquals(c.m_GameObject, null))
                {
                    Debug.LogError("Can't destroy Transform component of '" + c.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                    return;
                }
                DestroyComponent(c);
                if (!ReferenceEquals(c.m_GameObject, null))
                    RefList.Remove(c.m_GameObject.m_Components, c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Disable(mb);
                Coroutines.StopAll(mb);
                Invokes.Cancel(mb, null);
                if (mb.m_Awoken)
                {
                    mb.m_Awoken = false;
                    Messages.CallLifecycle(mb, LifecycleMethod.OnDestroy);
                }
                Coroutines.StopAll(mb);
                Invokes.Cancel(mb, null);
            }
            c.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            // OnDisable through the whole hierarchy first, then OnDestroy, as Unity does.
            if (go.activeInHierarchy)
            {
                bool saved = go.m_ActiveSelf;
                go.m_ActiveSelf = false;
                WalkActivation(go, false);
                go.m_ActiveSelf = saved;
            }
            Transform parent = go.m_Transform.m_Parent;
            if (parent != null)
                RefList.Remove(parent.m_Children, go.m_Transform);
            else
                RefList.Remove(s_Roots, go.m_Transform);
            DestroyTree(go);
        }

        static void DestroyTree(GameObject go)
        {
            if (go.m_Destroyed)
                return;
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components.ToArray())
                if (!c.m_Destroyed)
                    DestroyComponent(c);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                DestroyTree(child.m_GameObject);
            RefList.Remove(s_Objects, go);
        }
    }

    /// <summary>List search by reference: Object.Equals says two destroyed objects are equal, as Unity's does.</summary>
    internal static class RefList
    {
        internal static int IndexOf<T>(List<T> list, T item) where T : class
        {
            for (int i = 0; i < list.Count; i++)
                if (ReferenceEquals(list[i], item))
                    return i;
            return -1;
        }

        internal static bool Remove<T>(List<T> list, T item) where T : class
        {
            int i = IndexOf(list, item);
            if (i < 0)
                return false;
            list.RemoveAt(i);
            return true;
        }
    }

    internal enum LifecycleMethod
    {
        Awake,
        OnEnable,
        Start,
        Update,
        LateUpdate,
        FixedUpdate,
        OnDisable,
        OnDestroy,
        OnApplicationQuit,
        Count
    }

    /// <summary>Finds message methods (public or not, any base script class) by name, cached per type, and calls them.</summary>
    internal static class Messages
    {
        static readonly Dictionary<Type, MethodInfo[]> s_Lifecycle = new Dictionary<Type, MethodInfo[]>();
        static readonly Dictionary<Type, Dictionary<string, List<MethodInfo>>> s_ByName = new Dictionary<Type, Dictionary<string, List<MethodInfo>>>();
        static readonly object s_Lock = new object();

        static MethodInfo[] LifecycleFor(Type type)
        {
            lock (s_Lock)
            {
                MethodInfo[] methods;
                if (!s_Lifecycle.TryGetValue(type, out methods))
                {
                    methods = new MethodInfo[(int)LifecycleMethod.Count];
                    for (int i = 0; i < methods.Length; i++)
                    {
                        foreach (MethodInfo m in FindByName(type, ((LifecycleMethod)i).ToString()))
                        {
                            if (m.GetParameters().Length == 0)
                            {
                                methods[i] = m;
                                break;
                            }
                        }
                    }
                    s_Lifecycle[type] = methods;
                }
                return methods;
            }
        }

        /// <summary>Methods of that name with no or one parameter, most derived first, not counting MonoBehaviour's own.</summary>
        internal static List<MethodInfo> FindByName(Type type, string name)
        {
            lock (s_Lock)
            {
                Dictionary<string, List<MethodInfo>> byName;
                if (!s_ByName.TryGetValue(type, out byName))
                {
                    byName = new Dictionary<string, List<MethodInfo>>();
                    s_ByName[type] = byName;
                }
                List<MethodInfo> found;
                if (!byName.TryGetValue(name, out found))
                {
                    found = new List<MethodInfo>();
                    for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                    {
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1)
                                continue;
                            MethodInfo baseDef = m.GetBaseDefinition();
                            bool overridden = false;
                            foreach (MethodInfo f in found)
                                if (f.GetBaseDefinition() == baseDef && SameParameters(f, m))
                                    overridden = true;
                            if (!overridden)
                                found.Add(m);
                        }
                    }
                    byName[name] = found;
                }
                return found;
            }
        }

        static bool SameParameters(MethodInfo a, MethodInfo b)
        {
            ParameterInfo[] pa = a.GetParameters();
            ParameterInfo[] pb = b.GetParameters();
            if (pa.Length != pb.Length)
                return false;
            for (int i = 0; i < pa.Length; i++)
                if (pa[i].ParameterType != pb[i].ParameterType)
                    return false;
            return true;
        }

        internal static bool HasLifecycle(MonoBehaviour mb, LifecycleMethod method)
        {
            return LifecycleFor(mb.GetType())[(int)method] != null;
        }

        internal static object CallLifecycle(MonoBehaviour mb, LifecycleMethod method)
        {
            MethodInfo m = LifecycleFor(mb.GetType())[(int)method];
            if (m == null)
                return null;
            return Invoke(mb, m, null);
        }

        /// <summary>Calls a method and logs what it throws, as Unity does; the frame goes on.</summary>
        internal static object Invoke(MonoBehaviour target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target);
            }
            catch (Exception e)
            {
                Debug.LogException(e, target);
            }
            return null;
        }

        static MethodInfo Choose(Type type, string name, object value, out object[] args)
        {
            args = null;
            MethodInfo noArgs = null;
            MethodInfo fitting = null;
            MethodInfo anyOneArg = null;
            foreach (MethodInfo m in FindByName(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    if (noArgs == null)
                        noArgs = m;
                    continue;
                }
                if (anyOneArg == null)
                    anyOneArg = m;
                if (fitting == null && value != null && ps[0].ParameterType.IsInstanceOfType(value))
                    fitting = m;
            }
            MethodInfo oneArg = value != null ? fitting : (noArgs == null ? anyOneArg : null);
            if (oneArg == null)
                return noArgs;
            Type pt = oneArg.GetParameters()[0].ParameterType;
            object arg = value;
            if (arg == null && pt.IsValueType)
                arg = Activator.CreateInstance(pt);
            args = new[] { arg };
            return oneArg;
        }

        /// <summary>Calls the named method on every script of the object; true if at least one had it.</summary>
        internal static bool SendToObject(GameObject go, string name, object value)
        {
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed)
                    continue;
                object[] args;
                MethodInfo m = Choose(mb.GetType(), name, value, out args);
                if (m == null)
                    continue;
                received = true;
                Invoke(mb, m, args);
            }
            return received;
        }

        internal static bool HasMethod(MonoBehaviour mb, string name)
        {
            return FindByName(mb.GetType(), name).Count > 0;
        }

        internal static void CallByName(MonoBehaviour mb, string name)
        {
            object[] args;
            MethodInfo m = Choose(mb.GetType(), name, null, out args);
            if (m != null)
                Invoke(mb, m, args);
        }

        /// <summary>Calls the named coroutine method (no or one argument) and gives its enumerator.</summary>
        internal static IEnumerator CreateRoutine(MonoBehaviour mb, string name, object value)
        {
            object[] args;
            MethodInfo m = Choose(mb.GetType(), name, value, out args);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
                return null;
            return Invoke(mb, m, args) as IEnumerator;
        }
    }

    /// <summary>Invoke / InvokeRepeating: methods called by name after a delay on Time.time, run after Update.</summary>
    internal static class Invokes
    {
        sealed class Entry
        {
            public MonoBehaviour Target;
            public string Method;
            public float Due;
            public float Rate;
            public bool Cancelled;
        }

        static readonly List<Entry> s_Entries = new List<Entry>();

        internal static void Add(MonoBehaviour mb, string methodName, float time, float repeatRate)
        {
            if (!Messages.HasMethod(mb, methodName))
            {
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + methodName + " couldn't be called.", mb);
                return;
            }
            if (repeatRate >= 0f && repeatRate < 0.00001f)
                repeatRate = 0.00001f;
            s_Entries.Add(new Entry { Target = mb, Method = methodName, Due = Time.s_Time + Math.Max(0f, time), Rate = repeatRate });
        }

        internal static void Cancel(MonoBehaviour mb, string methodName)
        {
            foreach (Entry e in s_Entries)
                if (ReferenceEquals(e.Target, mb) && (methodName == null || e.Method == methodName))
                    e.Cancelled = true;
            s_Entries.RemoveAll(e => e.Cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour mb, string methodName)
        {
            foreach (Entry e in s_Entries)
                if (!e.Cancelled && ReferenceEquals(e.Target, mb) && (methodName == null || e.Method == methodName))
                    return true;
            return false;
        }

        internal static void Run()
        {
            foreach (Entry e in s_Entries.ToArray())
            {
                if (e.Cancelled)
                    continue;
                if (e.Target.m_Destroyed)
                {
                    e.Cancelled = true;
                    continue;
                }
                if (Time.s_Time < e.Due)
                    continue;
                if (e.Rate < 0f)
                    e.Cancelled = true;
                else
                    e.Due += e.Rate;
                Messages.CallByName(e.Target, e.Method);
            }
            s_Entries.RemoveAll(e => e.Cancelled);
        }

        internal static void Clear()
        {
            s_Entries.Clear();
        }
    }
}
