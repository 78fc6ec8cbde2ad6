/*
 * Spawns the scene's car from a Resources prefab at a fixed position under the incident manager
 * and attaches SceneIncidentCarControl to it. Clear destroys the spawned cars, and Reset clears
 * and spawns again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Scene1CarManager {
    private List<SceneIncidentCarControl> _carList;
    private SceneXIncidentManagerBase _incidentManager;

    public void Start(SceneXIncidentManagerBase incidentManager)
    {
        _carList = new List<SceneIncidentCarControl>();
        _incidentManager = incidentManager;
        completecar("Objects/Scene1Car");
    }

    private void completecar(string str)
    {
        if (_incidentManager == null)
        {
            return;
        }
        GameObject go = GameObject.Instantiate(Resources.Load(str) as GameObject);
        Transform car = go.transform;
        car.position = new Vector3(-18.55f,0.49f,-0.17f);
        _carList.Add(car.gameObject.AddComponent<SceneIncidentCarControl>());
        car.parent = _incidentManager.transform;
    }

    public void Reset()
    {
        Clear();
        Start(_incidentManager);
    }

    public void Clear()
    {
        // The list is not emptied here; the next Start replaces it with a new one.
        foreach (var car in _carList)
        {
            UnityEngine.Object.Destroy(car.gameObject);
        }
    }
}
