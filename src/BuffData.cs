/*
 * Plain data for one buff: its kind, the cast that caused it, the start time BuffControl stamps, a
 * duration, and a strength that the speed buff uses as a multiplier.
 */
using UnityEngine;

public class BuffData
{
    public enum TypeEnum
    {
        MoveForbid = 0,
        SpeedChange = 1,
        Guard = 2,
        Invisible = 3,
        FLICKER = 4,
    }
    public int castId;
    public TypeEnum type;
    public float startTime;
    public float keepTime;
    public float effect;

    /// <summary>
    /// MoveForbid is always harmful; SpeedChange is harmful only when effect is below 1, e.g. 0.5.
    /// </summary>
    public bool isDebuff
    {
        get 
        {
            if (type == TypeEnum.MoveForbid)
            {
                return true;
            }
            else if (type == TypeEnum.SpeedChange && effect < 1)
            {
                return true;
            }

            return false;
        }
    }

}
