/// <summary>
/// buff数据,可以用在玩家身上,也可以用在怪物身上
/// </summary>
public class PlayerBuffData
{
    /// <summary>
    /// Holds no logic; callers decide when endTime has passed.
    /// </summary>
    public int buffId;//BUFF的ID	
    public int endTime;//BUFF结束的时间
  
}
