// Stand-in for the Unity engine: CharacterController. Move moves the transform by the motion as given (nothing
// collides here) and keeps the resulting velocity.
namespace UnityEngine
{
    public class CharacterController : Collider
    {
        [System.NonSerialized] Vector3 m_Velocity;

        /// <summary>The speed of the last Move, in units per second.</summary>
        public Vector3 velocity
        {
            get { return m_Velocity; }
        }

        public void Move(Vector3 motion)
        {
            if (!enabled)
                return;
            transform.position = transform.position + motion;
            float dt = Time.deltaTime;
            m_Velocity = dt > 0f ? motion / dt : Vector3.zero;
        }
    }
}
