// Stand-in for the Unity engine: Transform (hierarchy, local and world position/rotation/scale, finding children by path).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform()
        {
        }

        /// <summary>Moves the hierarchy links and the local values of a Transform that this one replaces.</summary>
        internal virtual void TakeOver(Transform old)
        {
            m_LocalPosition = old.m_LocalPosition;
            m_LocalRotation = old.m_LocalRotation;
            m_LocalScale = old.m_LocalScale;
            m_Parent = old.m_Parent;
            if (m_Parent != null)
                m_Parent.m_Children[RefList.IndexOf(m_Parent.m_Children, old)] = this;
            else
                PlayerLoop.ReplaceRoot(old, this);
            m_Children.AddRange(old.m_Children);
            foreach (Transform child in m_Children)
                child.m_Parent = this;
            old.m_Children.Clear();
            old.m_Parent = null;
        }

        /// <summary>Takes the local position, rotation and scale of another transform (Instantiate).</summary>
        internal virtual void CopyLocalValues(Transform from)
        {
            m_LocalPosition = from.m_LocalPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }

        // ---- local values (RectTransform derives localPosition from its anchors) ----

        internal virtual Vector3 GetLocalPosition()
        {
            return m_LocalPosition;
        }

        internal virtual void SetLocalPosition(Vector3 value)
        {
            m_LocalPosition = value;
        }

        public Vector3 localPosition
        {
            get { return GetLocalPosition(); }
            set { SetLocalPosition(value); }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        // ---- world values ----

        public Vector3 position
        {
            get { return m_Parent == null ? GetLocalPosition() : m_Parent.TransformPoint(GetLocalPosition()); }
            set { SetLocalPosition(m_Parent == null ? value : m_Parent.InverseTransformPoint(value)); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            // Multiplies the scales axis by axis and ignores the rotations between levels, unlike
            // Unity, which derives lossyScale from the world matrix, so the two differ under a
            // rotated parent with non-uniform scale.
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = GetLocalPosition() + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
            return m_Parent == null ? p : m_Parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
            p = Quaternion.Inverse(m_LocalRotation) * (p - GetLocalPosition());
            return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
        }

        static float Div(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            return Quaternion.Inverse(rotation) * direction;
        }

        public void Translate(Vector3 translation)
        {
            position = position + TransformDirection(translation);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.x == 0f && dir.y == 0f && dir.z == 0f)
                return;
            rotation = Quaternion.LookRotation(dir, Vector3.up);
        }

        // ---- hierarchy ----

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null)
                    t = t.m_Parent;
                return t;
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, null) ? m_Parent == null : ReferenceEquals(parent, m_Parent))
                return;
            if (!ReferenceEquals(parent, null) && (parent.m_Destroyed || parent.IsChildOf(this)))
            {
                Debug.LogError("SetParent: cannot parent " + name + " under " + (parent.m_Destroyed ? "a destroyed object" : "its own child"));
                return;
            }
            GameObject go = m_GameObject;
            // A new, empty root object put under a prefab becomes part of that prefab, as a child made
            // in the prefab's editor: how a test builds the hierarchy of a prefab that isn't shipped.
            if (!ReferenceEquals(parent, null) && parent.m_GameObject.m_IsAsset && !go.m_IsAsset && m_Parent == null
                && m_Children.Count == 0 && go.m_Components.Count == 1)
                PlayerLoop.MoveIntoAsset(go);
            if (!ReferenceEquals(parent, null) && go.m_IsAsset != parent.m_GameObject.m_IsAsset)
            {
                // An asset (a loaded prefab) and a scene object can't share a hierarchy.
                Debug.LogError("Setting the parent of a transform which resides in a prefab is disabled to prevent data corruption (" + name + ").");
                return;
            }
            bool wasActive = go.activeInHierarchy;
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;

            if (m_Parent != null)
                RefList.Remove(m_Parent.m_Children, this);
            else
                PlayerLoop.RootChanged(this, false);
            m_Parent = parent;
            if (parent != null)
                parent.m_Children.Add(this);
            else
                PlayerLoop.RootChanged(this, true);

            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                m_LocalScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
            }

            bool nowActive = go.activeInHierarchy;
            if (wasActive != nowActive)
                PlayerLoop.HierarchyActivationChanged(go, nowActive);
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t.m_Parent)
                if (ReferenceEquals(t, parent))
                    return true;
            return false;
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count)
                throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        public void DetachChildren()
        {
            foreach (Transform child in m_Children.ToArray())
                child.SetParent(null, true);
        }

        public int GetSiblingIndex()
        {
            return m_Parent == null ? PlayerLoop.RootIndex(this) : RefList.IndexOf(m_Parent.m_Children, this);
        }

        public void SetSiblingIndex(int index)
        {
            if (m_Parent == null)
            {
                PlayerLoop.SetRootIndex(this, index);
                return;
            }
            List<Transform> list = m_Parent.m_Children;
            RefList.Remove(list, this);
            if (index < 0)
                index = 0;
            if (index > list.Count)
                index = list.Count;
            list.Insert(index, this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        internal Transform FindDirectChild(string childName)
        {
            foreach (Transform child in m_Children)
                if (!child.m_Destroyed && child.name == childName)
                    return child;
            return null;
        }

        /// <summary>Finds a child by name or by a path of names ("a/b/c") below this transform, inactive ones included.</summary>
        public Transform Find(string name)
        {
            if (name == null)
                return null;
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0)
                    continue;
                t = t.FindDirectChild(part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy of the child list taken at the call, unlike Unity, whose
            // enumerator reads the live children by index, so reparenting or destroying children
            // inside a foreach behaves differently here.
            return m_Children.ToArray().GetEnumerator();
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
