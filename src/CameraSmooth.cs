/*
 * Moves a float or a vector a step toward a target each frame. Each step covers the fraction
 * Time.deltaTime / deltaTimeRuntime of the remaining gap. Begin swaps in a different easing time
 * and starts a timer built with t + 2, whose handler puts the inspector DeltaTime back. With
 * Enable off, both GetValue overloads return the target at once.
 */
using UnityEngine;


public class CameraSmooth : MonoBehaviour {

    public bool Enable = true;
    public float DeltaTime = 0.1f;
    public float deltaTimeRuntime;
    float TmpDeltaTime;
    ValnoZa.MOMTimer timer;


    void Start()
    {
        deltaTimeRuntime = DeltaTime;
    }

    void Update()
    {
    }

    public void Begin(float t)
    {
        deltaTimeRuntime = t;
        if (timer == null)
        {
            // The timer is created once. Later calls restart the same instance, so ResetDeltaTime
            // is subscribed only once.
            timer = new ValnoZa.MOMTimer(t + 2);
            timer.Handlers += ResetDeltaTime;
        }
        else
        {
            timer.ReStart();
        }

        timer.Start();
    }

    public void ResetDeltaTime()
    {
        deltaTimeRuntime = DeltaTime;
    }

    public Vector3 GetValue(Vector3 from, Vector3 to)
    {
        if (Enable)
        {
            Vector3 delta = to - from;
            // Once the squared gap is tiny, the value snaps to the target instead of shrinking
            // toward it forever.
            if (delta.sqrMagnitude < 0.00001f)
            {
                return to;
            }
            // Example: a gap of 10, a frame of 0.02 s and deltaTimeRuntime of 0.1 give a step of
            // 2, one fifth of the gap.
            Vector3 tmp = delta * Time.deltaTime / deltaTimeRuntime;
            return from + tmp;

        }
        else
        {
            return to;
        }
    }

    public float GetValue(float from, float to)
    {
        if (Enable)
        {
            float delta = to - from;
            if (Mathf.Abs(delta) < 0.00001f)
            {
                return to;
            }
            float tmp = delta * Time.deltaTime / deltaTimeRuntime;
            return from + tmp;

        }
        else
        {
            return to;
        }
    }
}
