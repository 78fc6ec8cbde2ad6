using UnityEngine;
using DG.Tweening;

public class Effect : MonoBehaviour
{
    public float m_liveTime = 1f;

    void Awake()
    {
    }

    public void Init()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Lifetime is read once here, so changing m_liveTime after Start has no effect.
        Destroy(this.gameObject, m_liveTime);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
