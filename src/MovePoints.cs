/*
 * Collects the world positions of this object's direct children into a static list, cleared and
 * refilled on each Awake, for shared lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public class MovePoints : MonoBehaviour
{
    static public List<Vector3> AllMovePoints()
    {
        return allMovePoints; 
    }

    void Awake()
    {
        allMovePoints.Clear();
        foreach (Transform tranChild in transform)
        {
            allMovePoints.Add(tranChild.position);
        }
    }

    static List<Vector3> allMovePoints = new List<Vector3>();
}
