// Stand-in for the Unity engine: Collider, BoxCollider and Collision. There is no physics world, so colliders only
// hold their settings and no collision or trigger message is ever sent.
namespace UnityEngine
{
    public class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    /// <summary>What OnCollisionEnter receives: the other object of the contact.</summary>
    public class Collision
    {
        internal Collider m_Collider;

        public GameObject gameObject
        {
            get { return m_Collider != null ? m_Collider.gameObject : null; }
        }
    }
}
