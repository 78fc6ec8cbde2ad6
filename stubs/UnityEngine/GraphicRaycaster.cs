// Stand-in for Unity's UI library (UnityEngine.UI): GraphicRaycaster. Nothing is drawn here, so no graphic is ever
// under the pointer and a raycast adds nothing to the results.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicRaycaster : UIBehaviour
    {
        public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
        }
    }
}
