/*
 * Holds one energy count shared by everything, in a singleton created on first Instance access,
 * and owns the energy bar UI object. ResetEnergyNum refills the count to the maximum.
 * DestroyEnergyUI releases the UI made by CreateEnergyUI.
 */
using UnityEngine;

public class EnergyManager
{
    private static EnergyManager _instance = null;

    private EnergyUIControl _ui;

    public int defaultEnergyNum = 500;
    private int _curEnergyNum = 500;
    public int curEnergyNum
    {
        get
        {
            return _curEnergyNum;
        }
        set
        {
            _curEnergyNum = value;
            // Clamps into 0..defaultEnergyNum, so with the default 500 a value of 620 becomes 500
            // and -3 becomes 0.
            _curEnergyNum = _curEnergyNum < 0 ? 0 : (_curEnergyNum > defaultEnergyNum ? defaultEnergyNum : _curEnergyNum);
        }
    }

    private EnergyManager()
    { }

    public static EnergyManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new EnergyManager();
            }
            return _instance;
        }
    }

    public void ResetEnergyNum()
    {
        _curEnergyNum = defaultEnergyNum;
    }

    public void CreateEnergyUI()
    {
        Transform center = GlobalVar.center.transform;
       RectTransform rect= ClientTool.load("Prefabs/ModulePrefabs/TORVATRAGameScene/EnergyUI").GetComponent<RectTransform>();
       // Passing false keeps the prefab's local layout instead of its world position under the new
       // parent.
       rect.SetParent(center, false);
       _ui = rect.GetComponent<EnergyUIControl>();
    }

    public void DestroyEnergyUI()
    {
        // The Unity object check also sees a UI already destroyed elsewhere, and clearing the
        // field makes a second call do nothing.
        if (_ui)
        {
            GameObject.Destroy(_ui.gameObject);
            _ui = null;
        }
    }
}
