// Stand-in for the Unity engine: Screen (a fixed 1280x720 display), Resolution and SleepTimeout.
namespace UnityEngine
{
    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        internal int refreshRate { get; set; }

        public override string ToString()
        {
            return width + " x " + height + " @ " + refreshRate + "Hz";
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 here, and height at 720; in Unity both give the window's current pixel
        /// size.
        /// </summary>
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }

        public static Resolution currentResolution
        {
            get
            {
                Resolution r = new Resolution();
                r.width = width;
                r.height = height;
                r.refreshRate = 60;
                return r;
            }
        }

        /// <summary>Kept as set; -2 (the system's setting) until then.</summary>
        public static int sleepTimeout { get; set; } = -2;
    }
}
