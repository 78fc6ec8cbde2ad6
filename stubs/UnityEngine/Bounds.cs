// Stand-in for the Unity engine: Bounds, an axis-aligned box (center and extents).
namespace UnityEngine
{
    public struct Bounds
    {
        internal Vector3 m_Center;
        internal Vector3 m_Extents;

        /// <summary>
        /// Internal here, while Unity's constructor is public.
        /// </summary>
        internal Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extents = size * 0.5f;
        }

        public Vector3 min
        {
            get { return m_Center - m_Extents; }
        }

        public Vector3 max
        {
            get { return m_Center + m_Extents; }
        }

        public override string ToString()
        {
            return string.Format("Center: {0}, Extents: {1}", m_Center, m_Extents);
        }
    }
}
