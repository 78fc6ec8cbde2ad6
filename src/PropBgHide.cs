/*
 * Hides m_propBg while this component is enabled and shows it again once it is disabled.
 */
using UnityEngine;

public class PropBgHide : MonoBehaviour
{
    public GameObject m_propBg;
    public void OnEnable()
    {
        m_propBg.SetActive(false);
    }
    public void OnDisable()
    {
        m_propBg.SetActive(true);
    }
}
