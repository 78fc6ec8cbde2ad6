/*
 * A singleton, created on first use, that handles the sign-in network replies. SetupNetListen must
 * run to register for the list and take replies, and ReqGetSignList asks the server for the
 * current actor's list. A list reply is passed on as event 190001 while isSignUIOPen is set
 * (SignUI sets it); otherwise it only updates a main-menu red point. A take reply fires 190002 on
 * success and shows a floating message for each known result code.
 */
using Foundation.Utils;
using UnityEngine;
using ValnoZa;
using torvatra;

public class SignManager : EventDispatcher, IPacketReceiver
{
	private static SignManager _instance;

	public bool isSignUIOPen = false;

	
	private SignManager(){}
	
	public static SignManager Instance 
	{
		get
		{
			if( _instance == null)
			{
				_instance = new SignManager();
			}
			return _instance;
		}
	}

	public void SetupNetListen ()
	{
		NetEngine ne = NetEngine.Instance;
		ne.addPacketReceiver(torvatra.ClientCmd.CMD_RES_GET_SIGNINLIST, 	this);
		ne.addPacketReceiver(torvatra.ClientCmd.CMD_RES_TAKE_SIGNIN, 		this);
	}
	public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
	{
		switch (cmd)
		{
		case torvatra.ClientCmd.CMD_RES_GET_SIGNINLIST:
		{
			var data = packet.readPBBody<ResGetSigninList>();
			if(isSignUIOPen)
			{
				GameEvent evt = new GameEvent(190001,this);
				evt.data = data;
				TriggerEvent(evt);
			}
			else
			{
				// The red point is shown when isSignToday is 0.
				MainMenuNewManager.Instance.ShowRedPointById(1011,data.isSignToday == 0, RedPointType.NormalPoint);
			}

		}
			break;
		case torvatra.ClientCmd.CMD_RES_TAKE_SIGNIN:
		{
			var data = packet.readPBBody<torvatra.ResTakeSigninAward>();
			// The switch has no default, so any other result code shows nothing.
			switch(data.iRet)
			{
				case torvatra.ResTakeSigninAward.enRetCode.enRetCode_OK:
				{
					GameEvent evt = new GameEvent(190002,this);
					TriggerEvent(evt);
					MainMenuNewManager.Instance.ShowRedPointById(1011,false, RedPointType.NormalPoint);
					MoveTextManager.Instance.Add2DTextDefault("签到成功！");
				}
					break;
				case torvatra.ResTakeSigninAward.enRetCode.enRetCode_Fail:
					MoveTextManager.Instance.Add2DTextDefault("签到失败！");
					break;
				case torvatra.ResTakeSigninAward.enRetCode.enRetCode_Reset:
					MoveTextManager.Instance.Add2DTextDefault("数据已重置！");
					break;
			}

		}
			break;
		}
	}
	public void ReqGetSignList()
	{
		var dat = new torvatra.ReqGetSigninList(){ uidActor = DmRuntimeData.Instance.GetActorUID() };
		NetEngine.Instance.SendMsg<torvatra.ReqGetSigninList>((ushort)torvatra.ClientCmd.CMD_REQ_GET_SIGNINLIST, dat);
	}
}
