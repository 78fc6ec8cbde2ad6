/*
 * Hides the assigned panel whenever the pointer clicks the object this component sits on, such as
 * a panel background.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 挂在点击面板背景对象上
/// </summary>
public class CheckBgClick : MonoBehaviour,IPointerClickHandler{
    /// <summary>
    /// 点击关闭要隐藏的面板
    /// </summary>
    [Header("要隐藏的面板")]
    public GameObject m_hidePanel;

    public void OnPointerClick(PointerEventData eventData)
    {
        m_hidePanel.SetActive(false);
    }
}
