// Stand-in for Unity's UI library (UnityEngine.UI): Selectable, the base of the widgets a user can operate.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        bool m_Interactable = true;

        public Graphic targetGraphic;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        /// <summary>Whether the widget takes input (its interactable flag).</summary>
        public virtual bool IsInteractable()
        {
            return m_Interactable;
        }
    }
}
