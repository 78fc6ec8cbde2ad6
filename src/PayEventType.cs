/// <summary>
/// Payment codes use the 230000 block; this one starts at 230002.
/// </summary>
public class PayEventType
{
    /// <summary>
    /// 服务器返回订单号,客户端更新跳转页面信息
    /// </summary>
    public const int EVENT_CLIENT_TO_UPDATE_PANEL = 230002;
}
