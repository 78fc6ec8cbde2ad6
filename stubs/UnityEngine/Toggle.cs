// Stand-in for Unity's UI library (UnityEngine.UI): Toggle and ToggleGroup. Setting isOn fires onValueChanged when
// the value changes, and an active group keeps exactly one of its active toggles on once one is on, as in Unity.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        bool m_IsOn;
        ToggleGroup m_Group;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value); }
        }

        public ToggleGroup group
        {
            get { return m_Group; }
            set { SetToggleGroup(value, true); }
        }

        void Set(bool value)
        {
            if (m_IsOn == value)
                return;
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                // A group keeps one toggle on (allowSwitchOff is an editor setting, off here).
                if (m_IsOn || !m_Group.AnyTogglesOn())
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
            }
            onValueChanged.Invoke(m_IsOn);
        }

        // Only an active toggle is a member of its group's list.
        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            ToggleGroup oldGroup = m_Group;
            if (m_Group != null)
                m_Group.UnregisterToggle(this);
            if (setMemberValue)
                m_Group = newGroup;
            if (newGroup != null && IsActive())
                newGroup.RegisterToggle(this);
            if (newGroup != null && newGroup != oldGroup && m_IsOn && IsActive())
                newGroup.NotifyToggleOn(this);
        }

        void OnEnable()
        {
            SetToggleGroup(m_Group, false);
        }

        void OnDisable()
        {
            if (m_Group != null)
                m_Group.UnregisterToggle(this);
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        // Runtime membership, rebuilt as toggles enable: not copied by Instantiate.
        [System.NonSerialized] readonly List<Toggle> m_Toggles = new List<Toggle>();


        internal void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle))
                m_Toggles.Add(toggle);
        }

        internal void UnregisterToggle(Toggle toggle)
        {
            m_Toggles.Remove(toggle);
        }

        /// <summary>Turns every other toggle of the group off (each fires its onValueChanged).</summary>
        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in m_Toggles.ToArray())
                if (t != toggle)
                    t.isOn = false;
        }

        internal bool AnyTogglesOn()
        {
            foreach (Toggle t in m_Toggles)
                if (t.isOn)
                    return true;
            return false;
        }

        /// <summary>The active toggles of the group that are on.</summary>
        public IEnumerable<Toggle> ActiveToggles()
        {
            List<Toggle> on = new List<Toggle>();
            foreach (Toggle t in m_Toggles)
                if (t.isOn)
                    on.Add(t);
            return on;
        }
    }
}
