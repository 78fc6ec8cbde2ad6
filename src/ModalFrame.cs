/*
 * Counts live instances in a static field: each Awake hides the main-menu effects, and destroying
 * the last instance shows them again.
 */
using UnityEngine;

public class ModalFrame : MonoBehaviour
{
    void Awake()
    {
        MainMenuNewManager.Instance.SetActiveEffect(false);
        modalFrameCount++;
    }

    void OnDestroy()
    {
        if(modalFrameCount == 1)
        {
            MainMenuNewManager.Instance.SetActiveEffect(true);
        }
        modalFrameCount--;
    }

    private static int modalFrameCount = 0;
}
