// Stand-in for the Unity engine: ParticleSystem. Nothing is drawn here, so playing and stopping show nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}
