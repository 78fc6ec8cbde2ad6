// Stand-in for Unity's UI library (UnityEngine.UI): GridLayoutGroup, which arranges the children of its RectTransform.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GridLayoutGroup : UIBehaviour
    {
    }
}
