/*
 * Gathers the HidePoint component of each direct child into a static list on Start, clearing
 * earlier entries; AllHidePoint returns that same list, not a copy.
 */
using UnityEngine;
using System.Collections.Generic;

public class HidePoints : MonoBehaviour
{
    static public List<HidePoint> AllHidePoint()
    {
        return allHidePoints;
    }

    void Start()
    {
        allHidePoints.Clear();
        foreach (Transform tranChild in transform)
        {
            allHidePoints.Add(tranChild.GetComponent<HidePoint>());
        }
    }

    static List<HidePoint> allHidePoints = new List<HidePoint>();
}
