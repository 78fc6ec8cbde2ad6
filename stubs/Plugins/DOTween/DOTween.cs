// Stand-in for DOTween (Demigiant, namespace DG.Tweening): the tweens, sequences, eases and
// shortcut extension methods that the game's scripts call. Tweens move their values over the
// stand-in's frames: a hidden runner MonoBehaviour on a DontDestroyOnLoad GameObject advances every
// playing tween by Time.deltaTime in its Update.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps one list of playing tweens. Sequence() and each shortcut extension add to it as they
    /// create a tween, and Step walks it once a frame from the runner. Step advances each unpaused
    /// tween by the frame's time, then drops those that finished or whose destroyed target was
    /// noticed in safe mode. A tween turns its elapsed time into a loop number and a time within
    /// that loop, and a subclass places its value there: a ValueTweener reads its start value on
    /// its first step and sets an eased blend towards the end value, while a Sequence maps its own
    /// time onto its items. A tween inserted into a sequence leaves the playing list, so only the
    /// sequence drives it.
    /// </summary>
    public delegate void TweenCallback();

    /// <summary>The eases the scripts name. OutQuad is DOTween's default ease.</summary>
    public enum Ease
    {
        /// <summary>
        /// Only these three eases exist here, while DOTween's Ease also has many other curves such
        /// as Sine, Cubic, Expo and Elastic; any other value cast to Ease is eased as OutQuad by
        /// Evaluate's default branch.
        /// </summary>
        Linear,
        OutQuad,
        OutQuint
    }

    /// <summary>
    /// DOTween also has LoopType.Incremental, which this stub does not have.
    /// </summary>
    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly
    }

    public static class DOTween
    {
        /// <summary>With safe mode on, a tween whose target was destroyed is killed silently and an
        /// exception thrown by a callback is logged instead of stopping the other tweens.</summary>
        public static bool useSafeMode = true;

        internal static readonly List<Tween> s_Playing = new List<Tween>();
        static TweenRunner s_Runner;

        /// <summary>
        /// recycleAllByDefault and logBehaviour are ignored and nothing is returned here, whereas
        /// DOTween applies both settings and returns an object for chaining further settings.
        /// </summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            if (useSafeMode.HasValue)
                DOTween.useSafeMode = useSafeMode.Value;
            EnsureRunner();
        }

        public static Sequence Sequence()
        {
            Sequence s = new Sequence();
            Play(s);
            return s;
        }

        internal static void Play(Tween t)
        {
            EnsureRunner();
            s_Playing.Add(t);
        }

        static void EnsureRunner()
        {
            if (s_Runner)
                return;
            GameObject go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            s_Runner = go.AddComponent<TweenRunner>();
        }

        internal static void Step(float deltaTime)
        {
            // Tweens created by a callback during this step start on the next one.
            Tween[] playing = s_Playing.ToArray();
            for (int i = 0; i < playing.Length; i++)
            {
                Tween t = playing[i];
                if (!t.m_Active)
                    continue;
                if (!t.m_Paused)
                    t.Advance(deltaTime);
            }
            s_Playing.RemoveAll(t => !t.m_Active);
        }

        internal static void Invoke(TweenCallback callback)
        {
            if (callback == null)
                return;
            if (!useSafeMode)
            {
                callback();
                return;
            }
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogWarning("DOTween: an error in a tween callback was caught: " + e);
            }
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutQuint:
                    t -= 1f;
                    return t * t * t * t * t + 1f;
                default:
                    return -t * (t - 2f);
            }
        }
    }

    /// <summary>Drives the tweens from the player loop.</summary>
    internal class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            DOTween.Step(Time.deltaTime);
        }
    }

    public abstract class Tween
    {
        internal float m_Duration;
        internal int m_Loops = 1;
        internal LoopType m_LoopType = LoopType.Restart;
        internal Ease m_Ease = Ease.OutQuad;
        internal TweenCallback m_OnComplete;
        internal object m_Target;
        internal bool m_Active = true;
        internal bool m_Paused;
        internal bool m_Completed;
        float m_Elapsed;

        /// <summary>Duration of all loops; infinite loops (-1) never end.</summary>
        internal float FullDuration
        {
            get { return m_Loops < 0 ? float.PositiveInfinity : m_Duration * m_Loops; }
        }

        internal void Advance(float deltaTime)
        {
            if (DOTween.useSafeMode && TargetDestroyed())
            {
                m_Active = false;
                return;
            }
            m_Elapsed += deltaTime;
            GotoElapsed(m_Elapsed);
            if (m_Elapsed >= FullDuration)
            {
                m_Active = false;
                Complete();
            }
        }

        internal void Complete()
        {
            if (m_Completed)
                return;
            m_Completed = true;
            DOTween.Invoke(m_OnComplete);
        }

        /// <summary>Places the tween at a time counted over all its loops.</summary>
        internal void GotoElapsed(float elapsed)
        {
            if (m_Duration <= 0f)
            {
                GotoCycle(1f, 1f);
                return;
            }
            int loop = (int)(elapsed / m_Duration);
            float inCycle = elapsed - loop * m_Duration;
            if (m_Loops >= 0 && loop >= m_Loops)
            {
                loop = m_Loops - 1;
                inCycle = m_Duration;
            }
            bool backwards = m_LoopType == LoopType.Yoyo && (loop & 1) == 1;
            GotoCycle(backwards ? m_Duration - inCycle : inCycle, m_Duration);
        }

        /// <summary>Places the tween at time within one cycle (a yoyo's backward cycle counts down).</summary>
        internal abstract void GotoCycle(float time, float duration);

        internal static float Clamp01(float v)
        {
            return v < 0f ? 0f : (v > 1f ? 1f : v);
        }

        bool TargetDestroyed()
        {
            UnityEngine.Object o = m_Target as UnityEngine.Object;
            return !ReferenceEquals(o, null) && !o;
        }

        internal bool TargetIsGone()
        {
            return DOTween.useSafeMode && TargetDestroyed();
        }
    }

    /// <summary>A tween of one value from where it is when the tween starts to an end value.</summary>
    public abstract class Tweener : Tween
    {
    }

    internal sealed class ValueTweener<T> : Tweener
    {
        readonly Func<T> m_Getter;
        readonly Action<T> m_Setter;
        readonly Func<T, T, float, T> m_Lerp;
        readonly T m_End;
        T m_Start;
        bool m_Started;

        internal ValueTweener(object target, Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            m_Target = target;
            m_Getter = getter;
            m_Setter = setter;
            m_End = endValue;
            m_Duration = duration;
            m_Lerp = lerp;
        }

        internal override void GotoCycle(float time, float duration)
        {
            if (TargetIsGone())
                return;
            if (!m_Started)
            {
                m_Started = true;
                m_Start = m_Getter();
            }
            float t = duration <= 0f ? 1f : Clamp01(time / duration);
            m_Setter(m_Lerp(m_Start, m_End, DOTween.Evaluate(m_Ease, t)));
        }
    }

    /// <summary>Tweens and callbacks placed on one timeline.</summary>
    public sealed class Sequence : Tween
    {
        sealed class Item
        {
            public float at;
            public Tween tween;
            public TweenCallback callback;
            public bool reached;
        }

        readonly List<Item> m_Items = new List<Item>();
        float m_LastTime;

        internal Sequence()
        {
            m_Ease = Ease.Linear;
        }

        public Sequence Append(Tween t)
        {
            return Insert(m_Duration, t);
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            // The tween now plays as part of the sequence, not by itself.
            DOTween.s_Playing.Remove(t);
            m_Items.Add(new Item { at = atPosition, tween = t });
            m_Duration = Math.Max(m_Duration, atPosition + t.FullDuration);
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            m_Items.Add(new Item { at = m_Duration, callback = callback });
            return this;
        }

        internal override void GotoCycle(float time, float duration)
        {
            // The sequence's own ease (Linear by default) maps the timeline position.
            float t = duration <= 0f ? 1f : DOTween.Evaluate(m_Ease, Clamp01(time / duration));
            float now = t * duration;
            float prev = m_LastTime;
            m_LastTime = now;
            for (int i = 0; i < m_Items.Count; i++)
            {
                Item item = m_Items[i];
                if (item.callback != null)
                {
                    bool crossed = now >= prev ? (item.at > prev || (item.at == 0f && !item.reached)) && item.at <= now
                                               : item.at < prev && item.at >= now;
                    if (crossed)
                    {
                        item.reached = true;
                        DOTween.Invoke(item.callback);
                    }
                    continue;
                }
                float local = now - item.at;
                if (local < 0f && !item.reached)
                    continue;
                item.reached = true;
                Tween nested = item.tween;
                float full = nested.FullDuration;
                nested.GotoElapsed(Math.Min(Math.Max(local, 0f), full));
                if (local >= full)
                    nested.Complete();
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_OnComplete = action;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.m_Ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.m_Loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.m_LoopType = loopType;
            return SetLoops(t, loops);
        }
    }

    public static class ShortcutExtensions
    {
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        static Tweener Play(Tweener t)
        {
            DOTween.Play(t);
            return t;
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            // snapping is ignored here and in the other shortcuts, whereas in DOTween true rounds
            // the tweened values to whole numbers.
            return Play(new ValueTweener<Vector3>(target, () => target.position, v => target.position = v, endValue, duration, Lerp));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Play(new ValueTweener<Vector3>(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, Lerp));
        }

        /// <summary>Moves only the local y; x and z stay wherever they are at each step.</summary>
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Play(new ValueTweener<float>(target, () => target.localPosition.y, v =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, v, p.z);
            }, endValue, duration, Lerp));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return Play(new ValueTweener<Vector3>(target, () => target.localScale, v => target.localScale = v,
                new Vector3(endValue, endValue, endValue), duration, Lerp));
        }

        /// <summary>Pauses every tween whose target is this transform; returns how many.</summary>
        public static int DOPause(this Transform target)
        {
            int count = 0;
            foreach (Tween t in DOTween.s_Playing)
            {
                if (ReferenceEquals(t.m_Target, target) && t.m_Active && !t.m_Paused)
                {
                    t.m_Paused = true;
                    count++;
                }
            }
            return count;
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Play(new ValueTweener<Vector2>(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration,
                (a, b, t) => new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t)));
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return Play(new ValueTweener<Color>(target, () => target.color, v => target.color = v, endValue, duration,
                (a, b, t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t)));
        }
    }
}
