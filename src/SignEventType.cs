/// <summary>
/// Sign-in codes use the 190000 block, for list setup and claiming.
/// </summary>
public class SignEventType
{
    /// <summary>
    /// 配置签到列表
    /// </summary>
    public const int EVENT_CLIENT_TO_INIT_SIGNLIST = 190001;
    /// <summary>
    /// 领取签到
    /// </summary>
    public const int EVENT_CLIENT_TO_TAKE_SIGN = 190002;
}
