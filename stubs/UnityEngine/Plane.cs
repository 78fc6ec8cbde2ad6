// Stand-in for the Unity engine: Plane (a normal and a distance from the origin), as GeometryUtility's frustum planes.
namespace UnityEngine
{
    public struct Plane
    {
        internal Vector3 m_Normal;
        internal float m_Distance;

        internal Plane(Vector3 inNormal, Vector3 inPoint)
        {
            m_Normal = inNormal.normalized;
            m_Distance = -Vector3.Dot(m_Normal, inPoint);
        }

        /// <summary>Signed distance: positive on the side the normal points to.</summary>
        internal float GetDistanceToPoint(Vector3 point)
        {
            return Vector3.Dot(m_Normal, point) + m_Distance;
        }

        public override string ToString()
        {
            return string.Format("(normal:{0}, distance:{1:F1})", m_Normal, m_Distance);
        }
    }
}
