// Stand-in for the Unity engine: UnityEngine.Random, the engine's random number generator.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();
        static readonly object s_Lock = new object();

        /// <summary>A float in [min, max] (both ends included, as in Unity).</summary>
        public static float Range(float min, float max)
        {
            double d;
            lock (s_Lock)
                d = s_Random.NextDouble();
            return (float)(min + (max - min) * d);
        }

        /// <summary>An int in [min, max) (max excluded); min itself when they are equal, and in (max, min] when max &lt; min.</summary>
        public static int Range(int min, int max)
        {
            if (max == min)
                return min;
            lock (s_Lock)
                return max > min ? s_Random.Next(min, max) : s_Random.Next(max + 1, min + 1);
        }
    }
}
