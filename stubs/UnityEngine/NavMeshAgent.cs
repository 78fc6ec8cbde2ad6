// Stand-in for the Unity engine: NavMeshAgent, NavMesh and NavMeshPath (in namespace UnityEngine, as in Unity 5.3/5.4).
// No navigation mesh is baked here, so the whole world counts as one open walkable area: a path is the straight
// line from start to target, and an agent walks it at its speed, frame by frame, facing where it goes.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];

        public Vector3[] corners
        {
            get { return (Vector3[])m_Corners.Clone(); }
        }

        internal void Set(Vector3 from, Vector3 to)
        {
            m_Corners = new[] { from, to };
        }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.Set(sourcePosition, targetPosition);
            return true;
        }
    }

    public sealed class NavMeshAgent : Behaviour
    {
        static GameObject s_TickerObject;
        static readonly List<NavMeshAgent> s_Moving = new List<NavMeshAgent>();

        // Where the agent is walking: runtime state, not copied by Instantiate.
        [System.NonSerialized] bool m_HasPath;
        [System.NonSerialized] Vector3 m_Destination;

        public float speed = 3.5f;

        /// <summary>The distance left to the destination; 0 when the agent has no path.</summary>
        public float remainingDistance
        {
            get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0f; }
        }

        public NavMeshPath path
        {
            get
            {
                NavMeshPath p = new NavMeshPath();
                if (m_HasPath)
                    p.Set(transform.position, m_Destination);
                return p;
            }
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogError("\"CalculatePath\" can only be called on an active agent that has been placed on a NavMesh.");
                return false;
            }
            path.Set(transform.position, targetPosition);
            return true;
        }

        public bool SetDestination(Vector3 target)
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh.");
                return false;
            }
            m_Destination = target;
            m_HasPath = true;
            if (!s_Moving.Contains(this))
                s_Moving.Add(this);
            EnsureTicker();
            return true;
        }

        static void EnsureTicker()
        {
            if (s_TickerObject)
                return;
            s_TickerObject = new GameObject("NavMeshAgent ticker");
            s_TickerObject.hideFlags = HideFlags.HideAndDontSave;
            DontDestroyOnLoad(s_TickerObject);
            s_TickerObject.AddComponent<NavMeshTicker>();
        }

        // One step of walking; false once the agent no longer walks.
        bool Step(float dt)
        {
            if (!this || !m_HasPath)
                return false;
            if (!isActiveAndEnabled)
            {
                // A disabled agent drops its path, as in Unity.
                m_HasPath = false;
                return false;
            }
            Vector3 pos = transform.position;
            Vector3 to = m_Destination - pos;
            float dist = to.magnitude;
            if (dist < 1E-04f)
            {
                m_HasPath = false;
                return false;
            }
            float step = speed * dt;
            Vector3 next = step >= dist ? m_Destination : pos + to / dist * step;
            transform.position = next;
            Vector3 flat = new Vector3(to.x, 0f, to.z);
            if (flat.sqrMagnitude > 1E-08f)
                transform.rotation = Quaternion.LookRotation(flat);
            if (step >= dist)
                m_HasPath = false;
            return m_HasPath;
        }

        // Moves the walking agents once a frame, in Update.
        sealed class NavMeshTicker : MonoBehaviour
        {
            void Update()
            {
                float dt = Time.deltaTime;
                foreach (NavMeshAgent agent in s_Moving.ToArray())
                    if (!agent.Step(dt))
                        s_Moving.Remove(agent);
            }
        }
    }
}
