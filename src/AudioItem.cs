using UnityEngine;

/// <summary>
/// One loaded sound that AudioManager keeps: it plays its clip through an AudioSource of its own on
/// the same object, and can raise its volume gradually (countUpTo, fadeIn).
/// </summary>
public class AudioItem : MonoBehaviour
{
    /// <summary>
    /// Volume gained per second while counting up.
    /// </summary>
    private const float COUNT_SPEED = 0.5f;

    public AudioVO data;

    private AudioSource _source;
    private float _target = 0f;
    private bool _counting = false;

    private AudioSource Source
    {
        get
        {
            if (_source == null)
            {
                _source = gameObject.AddComponent<AudioSource>();
            }
            return _source;
        }
    }

    public AudioClip clip
    {
        get { return Source.clip; }
        set { Source.clip = value; }
    }

    public bool loop
    {
        get { return Source.loop; }
        set { Source.loop = value; }
    }

    public bool mute
    {
        get { return Source.mute; }
        set { Source.mute = value; }
    }

    public float volume
    {
        get { return Source.volume; }
        set
        {
            _counting = false;
            Source.volume = value;
        }
    }

    public void play()
    {
        Source.Play();
    }

    /// <summary>
    /// Raises the volume from where it is to target, COUNT_SPEED per second.
    /// </summary>
    public void countUpTo(float target)
    {
        _target = target;
        _counting = Source.volume < target;
        if (!_counting)
        {
            Source.volume = target;
        }
    }

    /// <summary>
    /// Starts again from silence and counts up to the volume it had.
    /// </summary>
    public void fadeIn()
    {
        float target = _counting ? _target : Source.volume;
        mute = false;
        Source.volume = 0f;
        if (!Source.isPlaying)
        {
            play();
        }
        countUpTo(target);
    }

    void Update()
    {
        if (!_counting || _source == null)
        {
            return;
        }
        float v = Mathf.Min(_source.volume + COUNT_SPEED * Time.deltaTime, _target);
        _source.volume = v;
        if (v >= _target)
        {
            _counting = false;
        }
    }

    /// <summary>
    /// Stops the sound and lets go of its clip and source; data stays for the cache's bookkeeping.
    /// </summary>
    public void dispose()
    {
        _counting = false;
        if (_source != null)
        {
            _source.Stop();
            _source.clip = null;
            Destroy(_source);
            _source = null;
        }
    }

    void OnDestroy()
    {
        if (_source != null)
        {
            Destroy(_source);
            _source = null;
        }
    }
}
