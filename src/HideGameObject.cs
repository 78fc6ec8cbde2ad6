/*
 * Hides or shows the referenced Transform's GameObject by setting its active state.
 */
using UnityEngine;

public class HideGameObject : MonoBehaviour 
{
    public Transform go;
    public void HideObject()
    {
        go.gameObject.SetActive(false);
    }

    public void ShowObject()
    {
        go.gameObject.SetActive(true);
    }
}
