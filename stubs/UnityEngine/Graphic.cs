// Stand-in for Unity's UI library (UnityEngine.UI): Graphic and MaskableGraphic, the base of the visible widgets.
// Nothing is drawn; a graphic keeps its color and lives on a RectTransform.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public RectTransform rectTransform
        {
            get { return gameObject.EnsureRectTransform(); }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
