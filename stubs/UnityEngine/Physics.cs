// Stand-in for the Unity engine: Physics and RaycastHit. There is no physics world here: a ray hits only what a test
// put under the pointer (PutUnderPointer, the stand-in's own API), a collider with the point hit, when the ray's
// layer mask holds the collider's layer; with nothing put, every query finds nothing. Moving the pointer
// (Input.Press/Release elsewhere) takes away what was under it.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>What a raycast hit.</summary>
    public struct RaycastHit
    {
        internal Vector3 m_Point;
        internal Collider m_Collider;

        public Vector3 point
        {
            get { return m_Point; }
        }

        public Collider collider
        {
            get { return m_Collider; }
        }

        public Transform transform
        {
            get { return m_Collider != null ? m_Collider.transform : null; }
        }
    }

    public static class Physics
    {
        internal static readonly List<RaycastHit> s_UnderPointer = new List<RaycastHit>();

        /// <summary>Puts a collider under the pointer, hit at the world point given.</summary>
        public static void PutUnderPointer(Collider collider, Vector3 point)
        {
            s_UnderPointer.Add(new RaycastHit { m_Collider = collider, m_Point = point });
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray.m_Origin, ray.m_Direction, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return RaycastAll(ray.m_Origin, ray.m_Direction, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            return s_UnderPointer.FindAll(h => h.m_Collider && h.m_Collider.enabled && (layerMask & 1 << h.m_Collider.gameObject.layer) != 0).ToArray();
        }

        // Every layer but Ignore Raycast (2), as in Unity.
        const int DefaultRaycastLayers = ~4;
    }
}
