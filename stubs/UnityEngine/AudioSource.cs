// Stand-in for the Unity engine: AudioSource, AudioClip and AudioListener. No sound is played: a source keeps its
// clip and settings, and isPlaying holds from Play (with a clip) until Pause or Stop.
namespace UnityEngine
{
    /// <summary>A sound asset; the ones here are blank placeholders of no length.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        [System.NonSerialized] bool m_Playing;

        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool mute;

        public bool isPlaying
        {
            get { return m_Playing && isActiveAndEnabled; }
        }

        public void Play()
        {
            if (clip == null)
                return;
            m_Playing = true;
        }

        public void Pause()
        {
            m_Playing = false;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }

    public class AudioListener : Behaviour
    {
    }
}
