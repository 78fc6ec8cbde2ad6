/// <summary>
/// Server kinds, implicitly numbered 0 to 3 in declaration order.
/// </summary>
public enum enServerType
{
    enST_Actor,
    enST_MainCity,
    enST_Fuben,
    enST_Home,
}
