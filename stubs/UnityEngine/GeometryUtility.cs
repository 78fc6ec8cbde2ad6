// Stand-in for the Unity engine: GeometryUtility (camera frustum planes and the box-in-frustum test).
namespace UnityEngine
{
    public static class GeometryUtility
    {
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            return camera.FrustumPlanes();
        }

        /// <summary>False when the box lies wholly behind any of the planes, else true.</summary>
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            Vector3 c = bounds.m_Center;
            Vector3 e = bounds.m_Extents;
            foreach (Plane p in planes)
            {
                Vector3 n = p.m_Normal;
                float r = e.x * Mathf.Abs(n.x) + e.y * Mathf.Abs(n.y) + e.z * Mathf.Abs(n.z);
                if (p.GetDistanceToPoint(c) + r < 0f)
                    return false;
            }
            return true;
        }
    }
}
