/*
 * Keeps one session's server ids in a lazily created singleton and chooses which one is active.
 * setCurServer stores the login info and copies its id as the actor server id. setServerType then
 * copies one of the four stored ids into activeSvrID, which getServerID returns. setServerID sets
 * the active id directly.
 */
using UnityEngine;

public enum enServerType
{
    /// <summary>
    /// Numbering starts at 1, so enST_Fuben is 2, enST_MainCity 3 and enST_Home 4.
    /// </summary>
    enST_Actor = 1, //Actorsvr
    enST_Fuben,
    enST_MainCity,
    enST_Home,
}

public class ClientServerInfo
{
    public int ActorSvrID;
    public int MainCitySvrID;
    /// <summary>
    /// Only ActorSvrID is written in this class. The other ids stay 0 unless a caller sets them on
    /// the object that getServerInfo returns.
    /// </summary>
    public int TorvatraFuBenSvrID;
    public int HomeSvrID;
    public torvatra.ServerInfo info;
    
}

public class ServerManager
{
    private  static ServerManager instance = null;
    protected int activeSvrID;
    protected ClientServerInfo curServer = new ClientServerInfo();

    private ServerManager() { }
    public static ServerManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ServerManager();
                return instance;
            }
            else
            {
                return instance;
            }
        }
    }

    /// <summary>
    /// 登录时返回的server数据
    /// </summary>
    /// <param name="info"></param>
    public void setCurServer(torvatra.ServerInfo info)
    {
        curServer.info = info;
        curServer.ActorSvrID = info.serverID;
    }

    public ClientServerInfo getServerInfo()
    {
        return curServer;
    }

    public int getServerID()
    {
        return activeSvrID;
    }

    public void setServerID(int id)
    {
        activeSvrID = id;
    }

    /// <summary>
    /// A value outside the four cases leaves activeSvrID unchanged.
    /// </summary>
    public void setServerType(enServerType type)
    {
        switch (type)
        {
            case enServerType.enST_Actor:
                {
                    activeSvrID = curServer.ActorSvrID;
                }
                break;
            case enServerType.enST_Fuben:
                {
                    activeSvrID = curServer.TorvatraFuBenSvrID;
                }
                break;
            case enServerType.enST_MainCity:
                {
                    activeSvrID = curServer.MainCitySvrID;
                }
                break;
            case enServerType.enST_Home:
                {
                    activeSvrID = curServer.HomeSvrID;
                }
                break;
        }
    }
}
