// Stand-in for the Unity engine: Time (frame time from the real clock, scaled time, fixed step, frame count).
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// This stopwatch starts the first time Time is used, so realtimeSinceStartup counts from
        /// then in this stub, unlike Unity, which counts from application start.
        /// </summary>
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        internal static float s_Time;
        internal static float s_DeltaTime;
        internal static float s_UnscaledTime;
        internal static float s_UnscaledDeltaTime;
        internal static float s_FixedTime;
        internal static int s_FrameCount;
        internal static bool s_InFixedStep;
        static float s_TimeScale = 1f;
        static float s_FixedDeltaTime = 0.02f;

        /// <summary>Longest deltaTime a frame reports, as in Unity.</summary>
        const float MaximumDeltaTime = 1f / 3f;

        internal static double RealNow
        {
            get { return s_Clock.Elapsed.TotalSeconds; }
        }

        public static float time
        {
            get { return s_InFixedStep ? s_FixedTime : s_Time; }
        }

        public static float deltaTime
        {
            get { return s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_UnscaledDeltaTime; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_Clock.Elapsed.TotalSeconds; }
        }

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        public static float fixedDeltaTime
        {
            get { return s_FixedDeltaTime; }
            set { s_FixedDeltaTime = value < 0.0001f ? 0.0001f : value; }
        }

        internal static void AdvanceFrame(float realDelta)
        {
            if (realDelta > MaximumDeltaTime)
                realDelta = MaximumDeltaTime;
            if (realDelta < 0f)
                realDelta = 0f;
            s_FrameCount++;
            s_UnscaledDeltaTime = realDelta;
            s_UnscaledTime += realDelta;
            s_DeltaTime = realDelta * s_TimeScale;
            s_Time += s_DeltaTime;
        }

        internal static void ResetClock()
        {
            s_Time = 0f;
            s_DeltaTime = 0f;
            s_UnscaledTime = 0f;
            s_UnscaledDeltaTime = 0f;
            s_FixedTime = 0f;
            s_FrameCount = 0;
            s_InFixedStep = false;
            s_TimeScale = 1f;
            s_FixedDeltaTime = 0.02f;
        }
    }
}
