/*
 * Keeps a fixed table of four earnings states, each pairing a percent multiplier with a rich-text
 * description. The table is built once in a static dictionary and handed out by state. The private
 * constructors mean instances come only from that table. The boundary fields repeat the minute
 * thresholds written in the descriptions.
 */
using System.Collections.Generic;

public class EarningsStatus
{

    public enum StateType
    {
        Full,
        Normal,
        Tired,
        Zero
    }
    public static readonly int Full_Boundary=30;
    public static readonly int Normal_Boundary = 150;
    public static readonly int Zero_Boundary = 180;
    private EarningsStatus() { }
    private EarningsStatus(int percent,string Description)
    {
        this.percent = percent;
        this.Description = Description;
    }
    public int percent;
    public string Description;
    private static Dictionary<StateType, EarningsStatus> EarningsBuffList = new Dictionary<StateType, EarningsStatus>() 
    { 
        {StateType.Full,new EarningsStatus(120,"玩家进入游戏前30分钟为充沛状态，获得收益为普通状态的 <size=16><color=yellow>120%</color></size>")},
        {StateType.Normal,new EarningsStatus(100,"当前在线30-150分钟为普通状态，收益为 <size=16><color=cyan>100%</color></size>")},
        {StateType.Tired,new EarningsStatus(80,"当前在线150-180分钟为疲劳状态，获得收益为普通状态的 <size=16><color=orange>80%</color></size>")},
        {StateType.Zero,new EarningsStatus(0,"当前在线大于180分钟为零收益状态，收益为 <color=red><size=17>0</size></color>")}
    };

    public static EarningsStatus GetEarningsStatus(StateType percentType)
    {
        // Returns the shared table entry, so writing to its fields changes it for every caller. A
        // StateType value outside the four entries throws KeyNotFoundException.
        return EarningsBuffList[percentType];
    }
   
}
