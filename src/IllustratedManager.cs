/*
 * Singleton holding collection state for two categories, buildings and costumes. For each it keeps
 * the collectible item templates, the ids the server reports as collected, and the reward
 * thresholds already claimed. Init loads the reward rows, registers for three server messages and
 * builds the template lists. indexContent, set by IllustratedUI, picks the category used by the
 * getters and getAwardIndex. Info responses replace the lists and redraw the registered screen.
 */
using UnityEngine;
using System.Collections.Generic;
using torvatra;
using rallavio;

public class IllustratedManager : ValnoZa.EventDispatcher, IPacketReceiver {

	static IllustratedManager _instance;

	public List<STATIC_ITEM_INFO> _buildingAll = new List<STATIC_ITEM_INFO>();
	public List<STATIC_ITEM_INFO> _suitAll = new List<STATIC_ITEM_INFO>();

	public List<int> _buildingList = new List<int>();

	public List<int> _suitList = new List<int>();

	public List<int> _buildingAward = new List<int>();
	public List<int> _suitAward = new List<int>();

	public int indexContent=0;
	public IllustratedUI _illustratedUI;

	private List<TUJIAN_INFO> _templateDataList = new List<TUJIAN_INFO>();

	public static IllustratedManager Instance {
		get {
			if(_instance == null)
			{
				_instance = new IllustratedManager();
			}
			return _instance;
		}
	}

	public void Init()
	{
		_templateDataList = DataManager.Instance.ReadOneDataConfig<TUJIAN_INFO_ARRAY>("rallavio_tujian").items;

		NetEngine net = NetEngine.Instance;
		
		net.addPacketReceiver (ClientCmd.CMD_RES_GET_TUJIANINFO, this);

		net.addPacketReceiver (ClientCmd.CMD_RES_TAKE_TUJIANAWARD, this);

		net.addPacketReceiver (ClientCmd.CMD_PSH_ADD_TUJIAN, this);

		updateData ();
	}

	public void onPacketArrived (ClientCmd cmd, Packet packet)
	{
		if(cmd == ClientCmd.CMD_RES_GET_TUJIANINFO)
		{
			ResGetTuJianInfo res = packet.readPBBody<ResGetTuJianInfo>();
			if(res.type == 0)
			{
				// The server's lists replace the local ones rather than being merged.
				_buildingList = res.TuJianList;
				_buildingAward = res.TakeAwardTuJianNum;
				requestByType(1);
				_illustratedUI.updateContentView();
			}
			else if(res.type == enTuJianType.enTuJianType_Costume)
			{
				_suitList = res.TuJianList;
				_suitAward = res.TakeAwardTuJianNum;
			}

			if(_illustratedUI)
			{
				_illustratedUI.updateContentView();
			}
			
		}
		else if(cmd == ClientCmd.CMD_RES_TAKE_TUJIANAWARD)
		{
			ResTakeTuJianAward res = packet.readPBBody<ResTakeTuJianAward>();
			if(res.iRet == 0)
			{
				// Only a successful reply records the claimed threshold, so getAwardIndex later
				// reports it as already claimed.
				if(res.type == 0)
				{
					_buildingAward.Add(res.TakeAwardTuJianNum);
				}
				else if(res.type == enTuJianType.enTuJianType_Costume)
				{
					_suitAward.Add(res.TakeAwardTuJianNum);
				}
			}
			else if(res.iRet == ResTakeTuJianAward.enRetCode.enRetCode_Fail)
			{
				MoveTextManager.Instance.Add2DTextDefault("失败");
			}
			else if(res.iRet == ResTakeTuJianAward.enRetCode.enRetCode_NotEnough)
			{
				MoveTextManager.Instance.Add2DTextDefault("收集的数量不足");
			}
		}
		else if(cmd == ClientCmd.CMD_PSH_ADD_TUJIAN)
		{
			PshAddTuJian push = packet.readPBBody<PshAddTuJian>();
			int takeId = push.TuJian;
			// Pushed ids are appended, so the counts grow, but nothing is redrawn here.
			if(push.type == 0)
			{
				_buildingList.Add(takeId);
			}
			else if(push.type == enTuJianType.enTuJianType_Costume)
			{
				_suitList.Add(takeId);
			}
		}
	}

	public void updateData()
	{
		_buildingAll.Clear();
		_suitAll.Clear();
		// Buildings are templates of type 1 and subtype 1, and costumes are templates of type 2,
		// each only with canTuJian above zero. Clearing first stops repeated calls from
		// duplicating entries.
		foreach(STATIC_ITEM_INFO info in BagManager.Instance.allItemTemplateDic.Values)
		{
			if(info.type==1&&info.subType==1&&info.canTuJian > 0)
			{
				_buildingAll.Add(info);
			}
			if(info.type==2&&info.canTuJian > 0)
			{
				_suitAll.Add(info);
			}
		}
	}

	public List<STATIC_ITEM_INFO> getCurrentAllList()
	{
		if(indexContent==0)
		{
			return _buildingAll;
		}
		else if(indexContent==1)
		{
			return _suitAll;
		}
		// Indexes other than 0 and 1 fall back to buildings, and getCurrentDataList does the same.
		return _buildingAll;
	}

	public List<int> getCurrentDataList()
	{
		if (indexContent==0)
		{
			return _buildingList;
		}
		else if(indexContent==1)
		{
			return _suitList;
		}
		return _buildingList;
	}

	public void requestIllustrate(enTuJianType type)
	{
		ReqGetTuJianInfo req = new ReqGetTuJianInfo ();
		req.type = type;
		NetEngine.Instance.SendMsg<ReqGetTuJianInfo>((ushort)ClientCmd.CMD_REQ_GET_TUJIANINFO,req);
	}

	public void requestByType(int type)
	{
		if (type == 0) {
			// Buildings are fetched only while none are known; otherwise the screen is redrawn
			// from cached data. Costumes are fetched only when none are known, and nothing is
			// redrawn.
			if(_buildingList.Count<1)
			{
				requestIllustrate (enTuJianType.enTuJianType_Building);
			}else
			{
				_illustratedUI.updateContentView();
			}
		} else if (type == 1) {
			if(_suitList.Count<1)
			{
				requestIllustrate (enTuJianType.enTuJianType_Costume);
			}
		}
	}

	public void openTujian() {
		UIManager.Instance.push ("ChatRoom", "Prefabs/ModulePrefabs/IllustratedHandbook/IllustratedHandbook");
	}
	//请求领取返回
	public void requestIllustrateAward(enTuJianType type,int TuJianNum)
	{
		ReqTakeTuJianAward req = new ReqTakeTuJianAward ();
		req.type = type;
		req.TuJianNum = TuJianNum;
		NetEngine.Instance.SendMsg<ReqTakeTuJianAward>((ushort)ClientCmd.CMD_REQ_TAKE_TUJIANAWARD,req);
	}

	public void getAwardIndex(int index)
	{
		// Indexes 2 and 3 choose their own type but keep the building claim list.
		List<int> currentList = _buildingAward;
		torvatra.enTuJianType type = enTuJianType.enTuJianType_Building;
		if(indexContent==0)
		{
			type = enTuJianType.enTuJianType_Building;
			currentList = _buildingAward;
		}else if(indexContent==1)
		{
			type = enTuJianType.enTuJianType_Costume;
			currentList = _suitAward;
		}else if(indexContent==2)
		{
			type = enTuJianType.enTuJianType_Decorate;
		}else if(indexContent==3)
		{
			type = enTuJianType.enTuJianType_Explore;
		}

		List<TUJIAN_INFO> typeInfo = new List<TUJIAN_INFO>();
		// Reward rows are those whose id equals indexContent + 1, in config order. Example:
		// indexContent 1 with box2 (index 1) picks the second row with id 2.
		for(int i=0;i<_templateDataList.Count;i++)
		{
			if(_templateDataList[i].id == indexContent+1)
			{
				typeInfo.Add(_templateDataList[i]);
			}
		}

		// An index past the rows found sends nothing.
		if(typeInfo.Count>index)
		{
			for(int i=0;i<currentList.Count;i++)
			{
				// A threshold already in the claim list shows a message and returns before any
				// request.
				if(currentList[i]==typeInfo[index].collect_num)
				{
					MoveTextManager.Instance.Add2DTextDefault("已经领取过了");
					return;
				}
			}
			requestIllustrateAward (type,typeInfo[index].collect_num);
		}
		typeInfo.Clear();
	}
}
