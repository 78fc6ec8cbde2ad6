/*
 * Persistent singleton that receives string messages. A payment result sets state and clears
 * PayManager's payId. A login callback submits a login through LoginState. A logout resets login
 * state, returns to the login game state and sends a user-leave request.
 */
using UnityEngine;
using DG;
using LitJson;
using torvatra;
using Foundation.Utils;


public class GameController : MonoBehaviour {

	public int state;
	
	static private GameController m_Instance;

	static public GameController instance
	{
		get
		{
			return m_Instance;
		}
	}

	void Awake()
	{
		// The object survives scene loads.
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
	}

	void Start () {
		// The instance is set in Start, not Awake, so instance is null until this object's first
		// Start has run.
		m_Instance = this;
	}

	// 这个消息是JAVA调用的消息
	public void onJavaCallBack(string strResult)
	{
		// Only the exact string Success counts as paid: state becomes 2 and a red message shows
		// for two seconds. Any other string sets state 3.
		if(strResult == "Success")
		{
			state = 2;
			MoveTextManager.Instance.Add2DText(new Vector2(0f,0f), "支付成功", Color.red, 2f);
		}
		else
		{
			state = 3;
		}

		// The pay id is cleared for both outcomes.
		PayManager.Instance.payId = 0;

	}
	
	private void DebugJava(string javadebug) {
		Debug.Log("Java ----------------------------" + javadebug);
	}

	public void message(string ss)
	{
		JsonData js = JsonMapper.ToObject(ss);
	}


	public void LoginCallBack(string accountName) {
		Debug.Log( accountName);
		LoginState.Instance.loginType = LoginState.LoginType.LoginType_Login;
		// The account name is passed as both arguments, and the quick and SDK login flags are set
		// after the submit.
		LoginState.Instance.SubmitLogin(accountName,accountName);
		LoginState.Instance.isQuickLogin = true;
		LoginState.Instance.isSDKLogin = true;
		LoginState.Instance.quickOnlyStr = accountName;
	}
	
	public void Logout(string str){
		LoginState.Instance.Initialize ();
		// LoginState is reinitialized before userEnter is registered as an update handler on the
		// global timer.
		Foundation.Facade.g_timer.AddUpdateHandler (LoginState.Instance.userEnter);
		AssetLoader.Instance.pop();

		GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Login,null);
		OtherManager.Instance.CleanOtherPlayer();
		// The leave request carries the current ClientHeader.UserID. It is sent after the state
		// switch and the clearing of other players.
		ReqUserLeave rq = new ReqUserLeave();
		rq.iUserID = ClientHeader.UserID;
		NetEngine.Instance.SendMsg<ReqUserLeave>((ushort) ClientCmd.CMD_REQ_USER_LEAVE, rq);
		EventManager.Instance.TriggerEvent1(EventTypeEnum.GAME_SCENE_CLOSE);
	}

	public void GCLog(string str)
	{
		Debug.Log (str);
	}
	
	void setState(int NewState)
	{
		state=NewState;
	}

	 void updateState()
	{
		string  MessageShow = string.Empty;
		// Status codes: 0 idle, 1 paying, 2 success and 3 failure (the two values onJavaCallBack
		// sets), 4 a setup message; any other value maps to a generic error.
		switch(state)
		{
			case 0:
			MessageShow = "Push Button Pay...";
			break;
				
			case 1:
			MessageShow = "Paying...";
			break;
				
			case 2:
			MessageShow = "Pay Success!";
			break;
				
			case 3:
			MessageShow =  "Pay Failed!";
			break;
				
			case 4:
			MessageShow =    "Please Check JAVA Package Name And Class Name!";
			break;
			default:
			MessageShow = "Error...";
			break;
		}
	}
	
	void Update () {}

	void OnDestroy()
	{
	}


}
