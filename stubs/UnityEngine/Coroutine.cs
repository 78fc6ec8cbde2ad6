// Stand-in for the Unity engine: coroutines and yield instructions (Coroutine, YieldInstruction, WaitForSeconds,
// WaitForEndOfFrame, WaitForFixedUpdate, AsyncOperation) and the scheduler that resumes them each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal readonly string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal readonly List<Coroutine> m_Waiters = new List<Coroutine>();
        internal bool m_Done;
        internal bool m_Stepping;
        internal Coroutines.WaitKind m_Wait;
        internal object m_WaitFor;
        internal int m_YieldFrame;
        internal long m_YieldSerial;
        internal float m_ResumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress
        {
            get { return m_Progress; }
        }

        /// <summary>
        /// Only stored here, and Complete ignores it; in Unity, setting it false holds a scene load
        /// at progress 0.9 with isDone false.
        /// </summary>
        public bool allowSceneActivation { get; set; }

        internal void Complete()
        {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }

    /// <summary>Runs coroutines: a stack of enumerators each, resumed in the loop's phase that matches what they wait for.</summary>
    internal static class Coroutines
    {
        internal enum WaitKind
        {
            None,
            Frame,
            Seconds,
            Until,
            EndOfFrame,
            FixedUpdate,
            Coroutine
        }

        static readonly List<Coroutine> s_Running = new List<Coroutine>();
        static long s_Serial;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || ReferenceEquals(owner.m_GameObject, null) || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!", owner);
                return null;
            }
            Coroutine co = new Coroutine(owner, routine, methodName);
            s_Running.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            if (co.m_Done || co.m_Stepping)
                return;
            co.m_Stepping = true;
            try
            {
                while (!co.m_Done)
                {
                    if (co.m_Stack.Count == 0)
                    {
                        Finish(co);
                        return;
                    }
                    IEnumerator top = co.m_Stack.Peek();
                    bool moved;
                    try
                    {
                        moved = top.MoveNext();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e, co.m_Owner);
                        Finish(co);
                        return;
                    }
                    if (co.m_Done)
                        return;
                    if (!moved)
                    {
                        co.m_Stack.Pop();
                        continue;
                    }
                    if (!Wait(co, top.Current))
                        return;
                }
            }
            finally
            {
                co.m_Stepping = false;
            }
        }

        /// <summary>Records what the coroutine waits for; false when it must wait, true to go on at once.</summary>
        static bool Wait(Coroutine co, object yielded)
        {
            co.m_YieldFrame = Time.frameCount;
            co.m_YieldSerial = ++s_Serial;
            co.m_WaitFor = yielded;
            if (yielded == null)
            {
                co.m_Wait = WaitKind.Frame;
                return false;
            }
            WaitForSeconds seconds = yielded as WaitForSeconds;
            if (seconds != null)
            {
                co.m_Wait = WaitKind.Seconds;
                co.m_ResumeAt = Time.s_Time + seconds.m_Seconds;
                return false;
            }
            if (yielded is WaitForEndOfFrame)
            {
                co.m_Wait = WaitKind.EndOfFrame;
                return false;
            }
            if (yielded is WaitForFixedUpdate)
            {
                co.m_Wait = WaitKind.FixedUpdate;
                return false;
            }
            Coroutine other = yielded as Coroutine;
            if (other != null)
            {
                if (other.m_Done)
                    return true;
                co.m_Wait = WaitKind.Coroutine;
                other.m_Waiters.Add(co);
                return false;
            }
            if (yielded is AsyncOperation || yielded is WWW)
            {
                co.m_Wait = WaitKind.Until;
                return false;
            }
            IEnumerator nested = yielded as IEnumerator;
            if (nested != null)
            {
                co.m_Stack.Push(nested);
                return true;
            }
            co.m_Wait = WaitKind.Frame;
            return false;
        }

        static bool Ready(Coroutine co, WaitKind phase, long serialLimit)
        {
            if (co.m_YieldSerial > serialLimit)
                return false;
            switch (co.m_Wait)
            {
                case WaitKind.Frame:
                    return phase == WaitKind.Frame && Time.frameCount > co.m_YieldFrame;
                case WaitKind.Seconds:
                    return phase == WaitKind.Frame && Time.frameCount > co.m_YieldFrame && Time.s_Time >= co.m_ResumeAt;
                case WaitKind.Until:
                    if (phase != WaitKind.Frame || Time.frameCount <= co.m_YieldFrame)
                        return false;
                    AsyncOperation op = co.m_WaitFor as AsyncOperation;
                    if (op != null)
                        return op.isDone;
                    WWW www = co.m_WaitFor as WWW;
                    return www == null || www.isDone;
                case WaitKind.EndOfFrame:
                    return phase == WaitKind.EndOfFrame;
                case WaitKind.FixedUpdate:
                    return phase == WaitKind.FixedUpdate;
                default:
                    return false;
            }
        }

        internal static void Resume(WaitKind phase)
        {
            long limit = s_Serial;
            foreach (Coroutine co in s_Running.ToArray())
            {
                if (co.m_Done || co.m_Stepping)
                    continue;
                if (co.m_Owner.m_Destroyed)
                {
                    Finish(co);
                    continue;
                }
                if (Ready(co, phase, limit))
                    Step(co);
            }
        }

        static void Finish(Coroutine co)
        {
            if (co.m_Done)
                return;
            co.m_Done = true;
            co.m_Stack.Clear();
            s_Running.Remove(co);
            Coroutine[] waiters = co.m_Waiters.ToArray();
            co.m_Waiters.Clear();
            foreach (Coroutine w in waiters)
                if (!w.m_Done && w.m_Wait == WaitKind.Coroutine && ReferenceEquals(w.m_WaitFor, co))
                    Step(w);
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine, Coroutine coroutine, string methodName)
        {
            foreach (Coroutine co in s_Running.ToArray())
            {
                if (!ReferenceEquals(co.m_Owner, owner))
                    continue;
                if ((routine != null && ReferenceEquals(co.m_Routine, routine))
                    || (coroutine != null && ReferenceEquals(co, coroutine))
                    || (methodName != null && co.m_MethodName == methodName))
                    Finish(co);
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Running.ToArray())
                if (ReferenceEquals(co.m_Owner, owner))
                    Finish(co);
        }

        internal static void Clear()
        {
            foreach (Coroutine co in s_Running.ToArray())
            {
                co.m_Done = true;
                co.m_Stack.Clear();
            }
            s_Running.Clear();
        }
    }
}
