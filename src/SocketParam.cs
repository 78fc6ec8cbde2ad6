/// <summary>
/// Plain fields carrying a zone ID, an open ID, two tokens and pf.
/// </summary>
public class SocketParam
{
    public ushort zoneID;
    public string openID;
    public string accessToken;
    public string payToken;
    public string pf;
}
