// Stand-in for the Unity engine: Animation (the legacy player), AnimationEvent and WrapMode. No clips are loaded
// here, so the player only keeps whether it is playing (from Play until Stop) and its wrap mode.
namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Loop = 2
    }

    public class Animation : Behaviour
    {
        [System.NonSerialized] bool m_Playing;

        public WrapMode wrapMode;

        public bool isPlaying
        {
            get { return m_Playing; }
        }

        public bool Play()
        {
            m_Playing = true;
            return true;
        }

        public bool Play(string animation)
        {
            m_Playing = true;
            return true;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }

    /// <summary>What an animation-event method receives.</summary>
    public sealed class AnimationEvent
    {
        public int intParameter;
        public Object objectReferenceParameter;
    }
}
