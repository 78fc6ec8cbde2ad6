// Stand-in for the Unity engine: EventTrigger (UnityEngine.EventSystems), the component that receives the UI
// events of its object. No callbacks are set up in an editor here, so its own handlers do nothing; a subclass
// overrides the ones it wants. Nothing here sends pointer events: they run when code calls them.
namespace UnityEngine.EventSystems
{
    public class EventTrigger : MonoBehaviour, IPointerClickHandler, ISelectHandler, IDeselectHandler
    {
        public virtual void OnPointerEnter(PointerEventData eventData)
        {
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
        }

        public virtual void OnUpdateSelected(BaseEventData eventData)
        {
        }
    }
}
