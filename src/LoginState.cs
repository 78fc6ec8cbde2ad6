/*
 * Drives the login stage as a lazily created singleton. Enter registers it for five server reply
 * commands and connects to the login server; SubmitLogin or SubmitRegister then send the account
 * request, and onPacketArrived reacts to each reply. A successful login stores the user id, the
 * server list and the gateway address, and adds userEnter as an update handler. Connecting to the
 * gateway through QuickLoginNextChange selects the game server and sets connectedToNetGate, after
 * which userEnter sends the enter request. A successful enter saves the credentials and moves to
 * avatar selection, while a failure clears the gateway flag and adds userEnter again.
 */
using System.Collections.Generic;
using UnityEngine;
using Foundation.Utils;
using ValnoZa;
using torvatra;

public class LoginState : IEventListener, IPacketReceiver, IGameState
{
    static LoginState instance;
    /// <summary>
    /// Key of the gateway-open listener that Leave detaches.
    /// </summary>
    private const int GatewayConnectOpen = 10;

    #region ------------- interface IEventListener STARTS HERE -------------

    bool IEventListener.HandleEvent(IEvent evt)
    {
        // No event is handled, so every event is reported as not consumed.
        return false;
    }

    #endregion ------------- interface IEventListener ENDS HERE ---------------
    
    #region ------------- interface IPacketReceiver STARTS HERE ---------------
    
    void IPacketReceiver.onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        if (cmd == torvatra.ClientCmd.CMD_RES_USER_LOGIN)
        {
            torvatra.ResLogin response = packet.readPBBody<torvatra.ResLogin>();
            if (response.iRet == torvatra.ResLogin.enLoginRet.OK)
            {
                // The user id is stored first so that later requests such as the one in userEnter
                // carry it.
                ClientHeader.UserID = response.lUserID;
                EventManager.Instance.TriggerEvent(EventTypeEnum.OpenTaDaLogin, new EventArg(response.lUserID, OtherManager.Instance.channelID, OtherManager.Instance.userName));

                // Kept for selectGameServer, which indexes it with ServerIndex once the gateway
                // connects.
                serverList = response.vectServerInfo;
                //添加自动快速选择 拿到服务器信息之后，
                if (PlayerPrefs.GetInt("lastserverindex") == 0)
                {
                    // PlayerPrefs.GetInt returns 0 for a missing key, so a first run and a saved
                    // index of 0 both take this branch. It picks the first server and records that
                    // server's name, which needs a non-empty server list.
                    ServerIndex = 0;
                    PlayerPrefs.SetInt("lastserverindex", 0);
                    PlayerPrefs.SetString("lastservername", serverList[0].strServerName);
                    
                }
                else
                {
                    // A saved non-zero index is taken as is; selectGameServer later indexes
                    // serverList with it.
                    ServerIndex = PlayerPrefs.GetInt("lastserverindex");
                }

                GameObject.Find("Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)").GetComponent<LoginWnd>().UpdateServerInfoList(serverList);               
                // userEnter returns false without sending while connectedToNetGate is false, so
                // the enter request goes out only after the gateway connection succeeds.
                Foundation.Facade.g_timer.AddUpdateHandler(new XTimer.UpdateHandler(userEnter));
                if(!isQuickLogin)
                {
                    //对于不要求快速登录的情况下的服务器选择处理
                    strNetGateIp = response.strNetGateIp;
                    iNetGatePort = response.iNetGatePort;
                    
                    // Both branches store the gateway address that QuickLoginNextChange connects
                    // to.
                    GameObject.Find("Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)").GetComponent<LoginWnd>().OpenServerView();
                }
                else
                {
  
                    strNetGateIp = response.strNetGateIp;
                    iNetGatePort = response.iNetGatePort;
                    myLoginView = GameObject.Find("Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)").GetComponent<LoginWnd>();
                    // A quick login without SDK goes to the level view. After an SDK login the
                    // flag is cleared, so the next quick login takes the level-view path.
                    if (!isSDKLogin)
                    {
                        //选择区服
                        myLoginView.ChangeToLevelView();
                    }
                    else
                    {

                        isSDKLogin = false;
                        //SDK登陆
                        myLoginView.OpenServerView();
                    }
                }
			}
			else if(response.iRet == torvatra.ResLogin.enLoginRet.NoExitUserName)
			{
				// An unknown name during quick login is turned into a registration that uses
				// quickOnlyStr as both the user name and the password.
				if(isQuickLogin == true)
				{
					Instance.loginType = LoginState.LoginType.LoginType_Register;
					Instance.SubmitRegister(quickOnlyStr, quickOnlyStr);
				}
				else 
				{
                    log_label.obj.text = "用户不存在";
				}	
			}
			else if(response.iRet == torvatra.ResLogin.enLoginRet.ErrPwd)
			{
                log_label.obj.text = "密码错误";
			}
		}
		else if(cmd == torvatra.ClientCmd.CMD_RES_USER_REGISTER)
		{
			// Only failure codes are handled here; any other result, success included, changes
			// nothing in this method.
			torvatra.ResRegister response = packet.readPBBody<torvatra.ResRegister>();
			if(response.iRet == torvatra.ResRegister.enRegisterRet.ExitUserName)
			{
                log_label.obj.text = "已存在相同的角色名";
			}
			else if(response.iRet == torvatra.ResRegister.enRegisterRet.IllegalUserName)
			{
                log_label.obj.text = "非法玩家";
			}
			else if(response.iRet == torvatra.ResRegister.enRegisterRet.ServerMaintain)
			{
                log_label.obj.text = "服务器维护";
			}
		}
		else if (cmd == torvatra.ClientCmd.CMD_RES_USER_ENTER)
		{
			torvatra.ResUserEnter response = packet.readPBBody<torvatra.ResUserEnter>();
			if(response.iRet == torvatra.ResUserEnter.enEnterRet.OK)
			{
                // OnLoginCallback saves the submitted credentials and switches to avatar
                // selection.
                OnLoginCallback();
			}
			else if(response.iRet == torvatra.ResUserEnter.enEnterRet.Fail)
			{
                log_label.obj.text = "角色进入失败";
                // Clearing the gateway flag and adding userEnter again leaves a new enter request
                // waiting until the gateway connection succeeds again.
                Initialize();
                Foundation.Facade.g_timer.AddUpdateHandler(new XTimer.UpdateHandler(userEnter));
			}
			else if(response.iRet == torvatra.ResUserEnter.enEnterRet.RepeatLogin)
			{
                log_label.obj.text = "用户重复登录";
                // Same retry path as a failed enter.
                Initialize();
                Foundation.Facade.g_timer.AddUpdateHandler(new XTimer.UpdateHandler(userEnter));
			}
		}
		else if (cmd == torvatra.ClientCmd.CMD_RES_USER_CHANGEACCOUNTPWD)
		{
			torvatra.ResChangeAccountPwd response = packet.readPBBody<torvatra.ResChangeAccountPwd>();
			if(response.iRet == torvatra.ResChangeAccountPwd.enRetCode.OK)
			{
				// Once the quick account has its new name and password, the server view opens.
				GameObject.Find("Canvas_GO/mainUI/center/Module_LoginUI(Clone)/LoginUI(Clone)").GetComponent<LoginWnd>().OpenServerView();
			}
		}
        else if( cmd == torvatra.ClientCmd.CMD_RES_USER_LEAVE)
        {
            torvatra.ResUserLeave res = packet.readPBBody<torvatra.ResUserLeave>();
            // Leave results other than OK and Fail are ignored.
            switch(res.iRet)
            {
                case torvatra.ResUserLeave.enLeaveRet.OK:
                    Debug.Log("退出网关成功！");
                    break;
                case torvatra.ResUserLeave.enLeaveRet.Fail:
                    Debug.Log("退出网关失败！");
                    break;
            }
        }
    }

    #endregion ------------- interface IPacketReceiver ENDS HERE -------------

    /// <summary>
    /// Credentials from the last SubmitLogin or QuickLoginLevelUp; they are written to GameSetting
    /// only when entering succeeds.
    /// </summary>
    static string _userName = null;
    static string _password = null;
    
    /// <summary>
    /// Set by onConnectGatewaySucc and cleared by Initialize; userEnter polls it.
    /// </summary>
    public bool connectedToNetGate = false;
    public bool connectedToLogin = false;
    /// <summary>
    /// Filled from a successful login reply and null until then.
    /// </summary>
    List<torvatra.ServerInfo> serverList;

    public enum LoginType
    {
        LoginType_Login,
        LoginType_Register,
    }
    
    public LoginType loginType
    {
        get;
        set;
    }

    private bool _canReConnect = true;
    /// <summary>
    /// Delay passed to SetTimeout after a failed login connection; _canReConnect stays false until
    /// it runs out.
    /// </summary>
    private int _reConnectTime = 10;//获取文件的重新连接的冷却时间

    public static LoginState Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new LoginState(); 
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Checks for an existing instance without creating one, unlike Instance.
	/// </summary>
	public static bool IsValid()
	{
		return instance != null;
	}
	
	public bool Create()
	{
		// Registers the singleton, not necessarily the object Create was called on, under the
		// login state type.
		GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_Login, Instance);
		return true;
	}
	
	public bool Enter(object[] param = null)
	{
		AudioManager.Instance.playMusicByID(1);
        Debug.Log("Enter" + Time.time);
        GameObject startObj = GameObject.FindGameObjectWithTag("start");
        if (startObj)
        {
            GameObject.Destroy(startObj);
        }

        AssetLoader.Instance.push("gameload", "Prefabs/ModulePrefabs/LoginModule/LoginUI", null);

        ConnectToLoginSvr();
        NetEngine netEngine = NetEngine.Instance;
        // These five registrations route every reply this class handles to onPacketArrived.
        netEngine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_USER_LOGIN, this);
        netEngine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_USER_REGISTER, this);
        netEngine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_USER_ENTER, this);
        netEngine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_USER_CHANGEACCOUNTPWD, this);
        netEngine.addPacketReceiver(torvatra.ClientCmd.CMD_RES_USER_LEAVE, this);
		return true; 
	}

    private void ConnectToLoginSvr()
    {
        // onConnectLoginSvrSucc receives the outcome of the connection as a boxed bool.
        ValnoZaApp.app.connectToLoginServer(onConnectLoginSvrSucc); 
    }

    /// <summary>
    /// Load-complete callback that reads the shader asset from the bundle, then does the same
    /// start-object cleanup and login UI push as Enter.
    /// </summary>
    public void completeFun(LoadParam param)
    {
        MyDebug.Log("load shader finish");
        Debug.Log("load shader finish" + Time.time);
        GameObject go = param.assetbundle.LoadAsset("shader") as GameObject;
        GameObject startObj = GameObject.FindGameObjectWithTag("start");
        if (startObj)
        {
            GameObject.Destroy(startObj);
        }
        AssetLoader.Instance.push("gameload", "Prefabs/ModulePrefabs/LoginModule/LoginUI", null);
    }

    protected void onConnectLoginSvrSucc(object param)
	{
        // The parameter must be a boxed bool; any other type throws.
        bool suc = (bool)param;
        if(suc)
        {
		    connectedToLogin = true;
        }
        else
        {
            log_label.obj.text = "服务器连接失败";
            connectedToLogin = false;
            // A failed connection blocks reconnecting until ConnectCoolDown runs after
            // _reConnectTime.
            _canReConnect = false;
            Foundation.Facade.g_timer.SetTimeout(_reConnectTime, new XTimer.TimeoutHandler(ConnectCoolDown), null, false);
        }
	}

    public void ConnectCoolDown(object vo)
    {
        _canReConnect = true;
    }

	protected void onConnectGatewaySucc(object param)
	{
        bool suc = (bool)param;
        if(suc)
        {
            // The game server is set before the flag that lets userEnter send.
            selectGameServer();
		    connectedToNetGate = true;
        }
        else
        {
            log_label.obj.text = "服务器不可用";
            connectedToNetGate = false;
		    //系统提示服务器不可用
        }
	}

    public bool userEnter(float deltaTime)
    {
        // Returns false while waiting for the gateway, and true once the request has been sent.
        if( connectedToNetGate == false)
        {
            return false;
        }

        torvatra.ReqUserEnter req = new torvatra.ReqUserEnter();
        req.iUserID = ClientHeader.UserID;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_USER_ENTER, req);
        Debug.Log("CMD_REQ_USER_ENTER");
        return true;
    }

	public bool Leave()
	{
		// Removes this object's gateway-open listener keyed by GatewayConnectOpen.
		EventMgr.Instance.DetachListener(GatewayConnectOpen, this, onConnectGatewaySucc);
		return true;
	}
	
	public void Release()
	{
	}
    /// 这里的方法 只能描述  得去服务端查询是否有对应的用户名
    public void SubmitRegister(string userName, string passwd)
    {
        // Each submit first asks for a login server connection and then sends its request straight
        // away.
        ConnectToLoginSvr();
        
        torvatra.ReqRegister req = new torvatra.ReqRegister();
        req.strUserName = userName;
        req.strPassword = passwd;
        
        ///渠道ID留空会获得0，故默认修改成1
        if (OtherManager.Instance.channelID == 0)
        {
            req.iTrenchId = 1;
        }
        else
        {
            req.iTrenchId = OtherManager.Instance.channelID;
        }
        OtherManager.Instance.newRegName = userName;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_USER_REGISTER, req);
    }
	
	private void OnRegisterCallback()
	{
		GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Go, null);
	}
    /// 这里的方法 只能描述  得去服务端查询是否有对应的用户名跟密码的关系
    public void SubmitLogin(string userName, string passwd)
    {
        ConnectToLoginSvr();

		// Kept until a successful enter, when OnLoginCallback writes them to GameSetting.
		_userName = userName;
        _password = passwd;
		
		torvatra.ReqLogin req = new torvatra.ReqLogin();
		req.strUserName = userName;
		req.strPassword = passwd;

        ///渠道ID留空会获得0，故默认修改成1
        if (OtherManager.Instance.channelID == 0)
        {
            req.iTrenchId = 1;
        }
        else
        {
            req.iTrenchId = OtherManager.Instance.channelID;
        }
        OtherManager.Instance.userName = userName;
		NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_USER_LOGIN, req);
    }
	
	private void OnLoginCallback()
	{
		GameSetting.Instance.Pid      = _userName;
		GameSetting.Instance.Password = _password;
		GameSetting.Instance.WriteUserSetting();
		GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_SelectAvatar, null);
	}
    
    public string strNetGateIp;
    public int iNetGatePort = 0;

    /// <summary>
    /// Needs serverList to be filled by a login reply and ServerIndex to lie within it, or the
    /// indexing throws.
    /// </summary>
    protected void selectGameServer()
    {
        //根据用户选择的游戏服，设置游戏服
        ServerManager.Instance.setCurServer(serverList[ServerIndex]);
        //设置要连接的服务器是Gate还是Login
        ServerManager.Instance.setServerType(enServerType.enST_Actor);
    }
    #region[快速登录]
    private LoginWnd myLoginView;
    public int ServerIndex = 0;
    /// <summary>
    /// Gives the quick account a real name and password. It also ends quick-login mode and keeps
    /// the new credentials for OnLoginCallback; an OK reply opens the server view.
    /// </summary>
    public void QuickLoginLevelUp(string userName, string passwd)
    {
        isQuickLogin = false;
        _userName = userName;
        _password = passwd;

        torvatra.ReqChangeAccountPwd req = new torvatra.ReqChangeAccountPwd();
        req.iUserID = ClientHeader.UserID;
        req.strUserName = userName;
        req.strPassword = passwd;
        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_USER_CHANGEACCOUNTPWD, req);
    }
    /// <summary>
    /// Connects to the gateway address stored from the login reply, and onConnectGatewaySucc
    /// continues the flow.
    /// </summary>
    public void QuickLoginNextChange()
    {
        ValnoZaApp.app.connectToServer(strNetGateIp, iNetGatePort, onConnectGatewaySucc);
    }
    #endregion
    /// <summary>
    /// quickOnlyStr is the name and password used to register a quick account when login finds no
    /// such user.
    /// </summary>
    public bool isQuickLogin = false;
    public bool isSDKLogin = false;
    public string quickOnlyStr = string.Empty;

    /// <summary>
    /// Clears only the gateway flag, which makes userEnter wait for a new gateway connection.
    /// </summary>
    public void Initialize()
    {
        connectedToNetGate = false;
    }
}
