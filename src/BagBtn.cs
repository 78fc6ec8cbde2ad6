/*
 * Sets up bag data at scene start and, on click, opens the bag UI under the main city canvas.
 */
using UnityEngine;

public class BagBtn : MonoBehaviour
{
    public Transform BagMainViewPrefab;

    void Start()
    {
        BagManager.Instance.Setup(null);

        BagManager.Instance.TempTestDataCreate();
    }

    void Update () {
	

    }

    public void BtnClickHandler()
    {
        Transform p = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/Bag/BagUI", null).transform;
        // Passing false keeps the prefab's local layout rather than its world position.
        p.SetParent(GameObject.Find("MainCityUICanvas").transform,false);
    }
}
