/*
 * An incident control whose start, update and click handlers all do nothing.
 */
using UnityEngine;
using torvatra;

public class RoadSignControl : IncidentControlBase
{
    void Start()
    {
    }

    void Update()
    {

    }

    public override void EnterOnClickHandler()
    {
    }
}
