// Stand-in for the Unity engine: Animator and AnimatorStateInfo. No controller asset is here, so there are no
// transitions: Play sets the current state, parameters and triggers are kept as they are set, and a state, having
// no motion, lasts one second (normalizedTime counts from 0 to 1 over it, scaled by speed).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_NormalizedTime;

        /// <summary>Whether this is the state of that name (a bare name or one with its layer path, "Base Layer.run").</summary>
        public bool IsName(string name)
        {
            if (m_Name == null || name == null)
                return false;
            if (name == m_Name)
                return true;
            int dot = name.LastIndexOf('.');
            return dot >= 0 && name.Substring(dot + 1) == m_Name;
        }

        public float normalizedTime
        {
            get { return m_NormalizedTime; }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, string> m_StateByLayer = new Dictionary<int, string>();
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly HashSet<string> m_Triggers = new HashSet<string>();
        float m_Speed = 1f;
        // Time in the current state, in state seconds, up to m_Stamp (a Time.time).
        [System.NonSerialized] float m_StateTime;
        [System.NonSerialized] float m_Stamp;

        Animator()
        {
            m_Stamp = Time.time;
        }

        /// <summary>How fast states play (1 is normal, 0 stops them).</summary>
        public float speed
        {
            get { return m_Speed; }
            set
            {
                Fold();
                m_Speed = value;
            }
        }

        void Fold()
        {
            float now = Time.time;
            m_StateTime += (now - m_Stamp) * m_Speed;
            m_Stamp = now;
        }

        /// <summary>Makes stateName (a bare name or "Layer.name") the current state of layer 0, from its start.</summary>
        public void Play(string stateName)
        {
            if (string.IsNullOrEmpty(stateName))
                return;
            int dot = stateName.LastIndexOf('.');
            m_StateByLayer[0] = dot >= 0 ? stateName.Substring(dot + 1) : stateName;
            m_StateTime = 0f;
            m_Stamp = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Fold();
            AnimatorStateInfo info = new AnimatorStateInfo();
            string name;
            if (m_StateByLayer.TryGetValue(layerIndex, out name))
                info.m_Name = name;
            info.m_NormalizedTime = m_StateTime;
            return info;
        }

        public void SetTrigger(string name)
        {
            m_Triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            m_Triggers.Remove(name);
        }

        public void SetFloat(string name, float value)
        {
            m_Floats[name] = value;
        }
    }
}
