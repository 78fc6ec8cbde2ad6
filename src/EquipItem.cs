/*
 * Marks a scene object with an equipment item ID set in the inspector.
 */
using UnityEngine;

/// <summary>
/// 用于防具、衣服、武器的配置
/// </summary>
public class EquipItem : MonoBehaviour {

    [Header ("装备的ID（item表中）")]
    public int EquipItemID;
}
