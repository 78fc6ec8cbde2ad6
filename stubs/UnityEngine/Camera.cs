// Stand-in for the Unity engine: Camera. Nothing is drawn, but its projection is computed for real from its
// transform and the screen size (a 60-degree perspective, near 0.3, far 1000), so screen/world/viewport
// conversions and rays are right.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float k_FieldOfView = 60f;
        const float k_Near = 0.3f;
        const float k_Far = 1000f;

        public int cullingMask = -1;
        public float depth;
        public RenderTexture targetTexture;

        /// <summary>The first enabled camera tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Enabled())
                    if (c.CompareTag("MainCamera"))
                        return c;
                return null;
            }
        }

        /// <summary>The enabled cameras of active objects, by depth.</summary>
        public static Camera[] allCameras
        {
            get { return Enabled().ToArray(); }
        }

        static List<Camera> Enabled()
        {
            List<Camera> list = new List<Camera>();
            foreach (Object o in FindObjectsOfType(typeof(Camera)))
            {
                Camera c = (Camera)o;
                if (c.enabled)
                    list.Add(c);
            }
            list.Sort((a, b) => a.depth.CompareTo(b.depth));
            return list;
        }

        /// <summary>Draws nothing: there is no renderer here, so a target texture keeps what it had.</summary>
        public void Render()
        {
        }

        // ---- projection ----

        // The pixel size of the target: the target texture, else the screen.
        void TargetSize(out float w, out float h)
        {
            w = targetTexture != null ? targetTexture.m_Width : Screen.width;
            h = targetTexture != null ? targetTexture.m_Height : Screen.height;
        }

        // Half the view's width and height at distance 1.
        void HalfExtents(out float halfW, out float halfH)
        {
            float w, h;
            TargetSize(out w, out h);
            halfH = (float)Math.Tan(k_FieldOfView * Mathf.Deg2Rad * 0.5f);
            halfW = h > 0f ? halfH * w / h : halfH;
        }

        /// <summary>Screen pixels; z is the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfW, halfH, w, h;
            HalfExtents(out halfW, out halfH);
            TargetSize(out w, out h);
            float z = Math.Abs(local.z) < 1E-07f ? 1E-07f : local.z;
            float vx = 0.5f + local.x / (z * halfW) * 0.5f;
            float vy = 0.5f + local.y / (z * halfH) * 0.5f;
            return new Vector3(vx * w, vy * h, local.z);
        }

        /// <summary>The world point at screen position (x, y), z units in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            float w, h;
            TargetSize(out w, out h);
            return new Vector3(w != 0f ? position.x / w : 0f, h != 0f ? position.y / h : 0f, position.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfW, halfH;
            HalfExtents(out halfW, out halfH);
            float x = (position.x * 2f - 1f) * halfW * position.z;
            float y = (position.y * 2f - 1f) * halfH * position.z;
            return transform.position + transform.rotation * new Vector3(x, y, position.z);
        }

        /// <summary>The ray from the near plane through the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, k_Near));
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, k_Far));
            return new Ray(near, far - near);
        }

        /// <summary>The six frustum planes (left, right, bottom, top, near, far), normals pointing inwards.</summary>
        internal Plane[] FrustumPlanes()
        {
            float halfW, halfH;
            HalfExtents(out halfW, out halfH);
            Quaternion rot = transform.rotation;
            Vector3 pos = transform.position;
            Vector3 fwd = rot * Vector3.forward;
            Plane[] planes = new Plane[6];
            // Each side plane passes through the eye; its inward normal is perpendicular to the frustum's edge.
            planes[0] = new Plane(rot * new Vector3(1f, 0f, halfW), pos);
            planes[1] = new Plane(rot * new Vector3(-1f, 0f, halfW), pos);
            planes[2] = new Plane(rot * new Vector3(0f, 1f, halfH), pos);
            planes[3] = new Plane(rot * new Vector3(0f, -1f, halfH), pos);
            planes[4] = new Plane(fwd, pos + fwd * k_Near);
            planes[5] = new Plane(-fwd, pos + fwd * k_Far);
            return planes;
        }
    }
}
