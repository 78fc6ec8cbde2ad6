// Stand-in for Unity's UI library (UnityEngine.UI): ScrollRect, the scrolling view. There is no pointer to drag it
// with here, so it never moves its content.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
    }
}
