/*
 * Component holding one per-player integer counter; its DmStart does nothing.
 */
using UnityEngine;

public class PlayerRoundData : AbastractComponent
{
    public int CatchOrBeCatchedTime;

    public override void DmStart()
    {

    }
}
