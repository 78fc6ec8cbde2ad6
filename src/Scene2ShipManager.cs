/*
 * Loads the Scene23Ship prefab from Resources under a given parent and attaches Scene23ShipControl
 * to it; nothing spawns until Init is called.
 */
using UnityEngine;

public class Scene2ShipManager : MonoBehaviour 
{
    #region Variable
    private Transform _actionModel;
    #endregion

    // Use this for initialization
    void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


    #region Public Function
    public void Init(Transform actionModel)
    {
        _actionModel = actionModel;
        completeload("Objects/Scene23Ship");
    }

    #endregion


    #region Private function
    private void completeload(string str)
    {
        // With no parent set, nothing is loaded.
        if (!_actionModel)
            return;
        GameObject go = Instantiate(Resources.Load(str) as GameObject);
        Transform spaceshipTrans = go.transform;
        // worldPositionStays false keeps the prefab's local layout relative to the parent.
        spaceshipTrans.SetParent(_actionModel, false);
        spaceshipTrans.gameObject.AddComponent<Scene23ShipControl>();
    }
    #endregion
}
