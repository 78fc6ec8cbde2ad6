// Stand-in for the Unity engine: UnityEngine.EventSystems (UIBehaviour, EventSystem, the event data, RaycastResult
// and the handler interfaces). There is no pointer or keyboard here, so the event system only keeps the selection
// that code sets.
namespace UnityEngine.EventSystems
{
    /// <summary>The base of the UI components. They live on a RectTransform, as in Unity's UI (the event system
    /// itself keeps a plain Transform).</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected UIBehaviour()
        {
            if (!ReferenceEquals(gameObject, null) && !(this is EventSystem))
                gameObject.EnsureRectTransform();
        }

        /// <summary>Whether the component is enabled and its object active.</summary>
        internal bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    public class EventSystem : UIBehaviour
    {
        [System.NonSerialized] GameObject m_CurrentSelected;
        [System.NonSerialized] GameObject m_LastSelected;
        [System.NonSerialized] bool m_SelectionGuard;

        public GameObject currentSelectedGameObject
        {
            get { return m_CurrentSelected ? m_CurrentSelected : null; }
        }

        /// <summary>The object selected before the current one.</summary>
        public GameObject lastSelectedGameObject
        {
            get { return m_LastSelected ? m_LastSelected : null; }
        }

        /// <summary>Selects the object (null clears the selection), sending OnDeselect and OnSelect as Unity does.</summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            if (m_SelectionGuard)
            {
                Debug.LogError("Attempting to select " + selected + "while already selecting an object.");
                return;
            }
            if (selected == m_CurrentSelected)
                return;
            m_SelectionGuard = true;
            try
            {
                BaseEventData data = new BaseEventData(this);
                if (m_CurrentSelected)
                    foreach (IDeselectHandler h in m_CurrentSelected.GetComponents<IDeselectHandler>())
                        h.OnDeselect(data);
                m_LastSelected = m_CurrentSelected;
                m_CurrentSelected = selected;
                if (selected)
                    foreach (ISelectHandler h in selected.GetComponents<ISelectHandler>())
                        h.OnSelect(data);
            }
            finally
            {
                m_SelectionGuard = false;
            }
        }
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface ISelectHandler
    {
        void OnSelect(BaseEventData eventData);
    }

    public interface IDeselectHandler
    {
        void OnDeselect(BaseEventData eventData);
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
    }

    /// <summary>One thing a raycast hit (the raycasts here hit nothing).</summary>
    public struct RaycastResult
    {
    }
}
