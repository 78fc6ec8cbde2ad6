// Stand-in for iTween (Bob Berkebile's tweening component, global namespace): MoveTo and RotateBy
// with the Hashtable arguments the scripts pass. Each call adds an iTween component to the target,
// which moves it in its Update over the stand-in's frames (Time.deltaTime) and removes itself when
// done, sending the "onstart"/"oncomplete" messages as iTween does.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutExpo
    }

    enum Kind
    {
        MoveTo,
        RotateBy
    }

    Kind m_Kind;
    Hashtable m_Args;
    float m_Time = 1f;
    float m_Delay;
    EaseType m_Ease = EaseType.easeOutExpo;
    bool m_IsLocal;
    bool m_Started;
    float m_Elapsed;
    Vector3 m_From;
    Vector3 m_To;
    Vector3 m_Rotated;

    /// <summary>Rotates by amount full turns (x 360 degrees) about the local axes over time seconds.</summary>
    public static void RotateBy(GameObject target, Vector3 amount, float time)
    {
        Hashtable args = new Hashtable();
        args["amount"] = amount;
        args["time"] = time;
        Launch(target, Kind.RotateBy, args);
    }

    /// <summary>Moves to "position" (world, or local with "islocal" true). The only "looptype" the
    /// scripts pass is "none", iTween's default: the move plays once.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.MoveTo, args);
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        // iTween reads its keys without regard to case ("easeType" and "easetype" are one key).
        Hashtable clean = new Hashtable();
        foreach (DictionaryEntry e in args)
            clean[e.Key.ToString().ToLowerInvariant()] = e.Value;
        iTween tween = target.AddComponent<iTween>();
        tween.m_Kind = kind;
        tween.m_Args = clean;
        if (clean.Contains("time"))
            tween.m_Time = Convert.ToSingle(clean["time"]);
        if (clean.Contains("delay"))
            tween.m_Delay = Convert.ToSingle(clean["delay"]);
        if (clean.Contains("easetype"))
        {
            object ease = clean["easetype"];
            tween.m_Ease = ease is EaseType ? (EaseType)ease : (EaseType)Enum.Parse(typeof(EaseType), ease.ToString(), true);
        }
        if (clean.Contains("islocal"))
            tween.m_IsLocal = (bool)clean["islocal"];
    }

    void Update()
    {
        if (m_Delay > 0f)
        {
            m_Delay -= Time.deltaTime;
            return;
        }
        if (!m_Started)
        {
            m_Started = true;
            Begin();
            Callback("onstart");
        }
        m_Elapsed += Time.deltaTime;
        float t = m_Time <= 0f ? 1f : Math.Min(m_Elapsed / m_Time, 1f);
        Apply(Evaluate(t));
        if (t >= 1f)
        {
            Callback("oncomplete");
            Destroy(this);
        }
    }

    void Begin()
    {
        if (m_Kind == Kind.MoveTo)
        {
            m_From = m_IsLocal ? transform.localPosition : transform.position;
            m_To = (Vector3)m_Args["position"];
        }
        else
        {
            Vector3 amount = (Vector3)m_Args["amount"];
            m_To = new Vector3(amount.x * 360f, amount.y * 360f, amount.z * 360f);
        }
    }

    void Apply(float e)
    {
        if (m_Kind == Kind.MoveTo)
        {
            Vector3 p = new Vector3(m_From.x + (m_To.x - m_From.x) * e, m_From.y + (m_To.y - m_From.y) * e, m_From.z + (m_To.z - m_From.z) * e);
            if (m_IsLocal)
                transform.localPosition = p;
            else
                transform.position = p;
        }
        else
        {
            // Rotates by what the eased amount has grown since the last frame.
            Vector3 now = new Vector3(m_To.x * e, m_To.y * e, m_To.z * e);
            transform.Rotate(now.x - m_Rotated.x, now.y - m_Rotated.y, now.z - m_Rotated.z);
            m_Rotated = now;
        }
    }

    float Evaluate(float t)
    {
        if (m_Ease == EaseType.linear)
            return t;
        return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
    }

    /// <summary>Sends the named message with "{name}params" to "{name}target" (default: this object).</summary>
    void Callback(string key)
    {
        if (!m_Args.Contains(key))
            return;
        GameObject receiver = m_Args[key + "target"] as GameObject;
        if (receiver == null)
            receiver = gameObject;
        receiver.SendMessage(m_Args[key].ToString(), m_Args[key + "params"], SendMessageOptions.DontRequireReceiver);
    }
}
