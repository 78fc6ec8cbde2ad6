/*
 * Runs the client side of using skill items in a match: choosing a target, sending the use
 * request, and playing effects when the server pushes a use. A slot click goes to PrepareUseSkill.
 * That path either sends at once, picks a nearby enemy, or arms _castId so that Update sends a
 * ground position on the next click. Each SendUseItem overload blocks further use through
 * SkillItemUIControl.isForbid. The success reply clears the slot and unblocks it. Packet receivers
 * and the UI are set up the first time the map-ready event fires and are torn down in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using ValnoZa;
using torvatra;
using UnityEngine.EventSystems;

public class SkillItemManager : MonoBehaviour, IPacketReceiver
{
	public EventSystem eventSystem;
	
	/// <summary>
	/// Id of the item armed for a ground click; -1 or 0 means none, which Update checks before
	/// raycasting.
	/// </summary>
	private int _castId = -1;
	private ulong _castUid;
	private bool _isNeedTarget = false;
	/// <summary>
	/// Guards the one-time packet registration and UI creation against repeated map-ready events.
	/// </summary>
	private bool _isFirst = true;
	
	/// <summary>
	/// Opposing players that targeted items may hit; it is filled in CreatePlayerCompleteHandler.
	/// </summary>
	public List<GameObject> canCastList;
	public GameObject caster;

	private GameObject _reviveView;
	private GameObject _throwView;

	void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
	{
		switch (cmd)
		{
			// A pushed use, from this or another player, drives the visual and buff result through
			// DoEffect.
			case ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP:
			{
				PshUserFuBenSkillProp pshMsg = packet.readPBBody<PshUserFuBenSkillProp>();
				//推送道具使用信息
				DoEffect(pshMsg.itemInfo);
			}
				break;

			case ClientCmd.CMD_RES_USE_FUBEN_SKILLPROP:
			{
				ResUserFuBenSkillProp resMsg = packet.readPBBody<ResUserFuBenSkillProp>();

				// Only the success code clears the using slot and resets isForbid. The other codes
				// only log, so the bar stays blocked after them.
				if (resMsg.iRet == ResUserFuBenSkillProp.enRetCode.enRetCode_Sucess)
				{
					Debug.Log("fffffffffffffffffffffffffffffff");
					//技能道具使用成功
					SkillItemUIControl.Instance.UseOneSkillItemHandler();
					CancelPrepareUseSkill();
					//使用道具id
					EventManager.Instance.TriggerEvent(EventTypeEnum.Respone_SkillUsed, new EventArg(OtherManager.Instance.useItemID, 1));
				}
				else if (resMsg.iRet == ResUserFuBenSkillProp.enRetCode.enRetCode_Fail)
				{
					Debug.Log("fffffffffffffenRetCode_Fail");
				}
				else if (resMsg.iRet == ResUserFuBenSkillProp.enRetCode.enRetCode_GameOver)
				{
					Debug.Log("ffffffffffenRetCode_GameOver");
				}
				else if (resMsg.iRet == ResUserFuBenSkillProp.enRetCode.enRetCode_NoGoods)
				{
					Debug.Log("ffffffffffenRetCode_NoGoods");
				}
				else if (resMsg.iRet == ResUserFuBenSkillProp.enRetCode.enRetCode_NoRoom)
				{
					Debug.Log("ffffffffffenRetCode_NoRoom");
				}

			}
				break;
		}
	}

	#region public method

	//准备使用道具，返回值表示是否需要提前返回点击事件
	public bool PrepareUseSkill(ulong castUid, int castId)
	{
		// Items listed in IsUseAtOnce skip targeting and go out as type 1, which DoEffect routes
		// to UseImmediately.
		if (IsUseAtOnce(castId))
		{
			SendUseItem(1, castUid, castId);
			return false;
		}

		_castUid = castUid;
		_castId = castId;
		// Every id except 301008 and 301009 needs a target; those two wait for a ground click in
		// Update instead.
		_isNeedTarget = GetIsNeedTargetById(_castId);

		if (_isNeedTarget)
		{
			AttackEnemy();
			return false;
		}
		// True tells TempSkillItemControl to mark the cell as using while Update waits for the
		// ground click.
		return true;
	}

	public void CancelPrepareUseSkill()
	{
		_castId = -1;
	}
	#endregion

	private void Start()
	{
		//event system
		GameObject temp = GameObject.Find("/Canvas_GO/EventSystem");
		if (temp != null)
		{
			eventSystem = temp.GetComponent<EventSystem>();
		}
		
		//add listeners
		EventMgr.Instance.AddListener((int) GameCarbonConstant.MsgEventID.MsgEvent_InitMap_CompleteInitMap, this,
			CreatePlayerCompleteHandler);
	}

	//为对象增加选中其他玩家的操作
	private void AttackEnemy()
	{
		// Takes the first non-null enemy within cast range, in list order, not the nearest one.
		foreach (GameObject player in canCastList)
		{
			if (player == null)
			{
				continue;
			}

			if (IsInCastRange(player.transform.position))
			{
				//直接发送请求使用技能
				SendUseItem(player.GetComponent<PlayerUnit>().UID);
				return;
			}
		}

		//参考旧版创建canvas，增加按钮立刻使用和隐藏
		_throwView =
			AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TempSkillItem/ThrowItemView", null);
		_throwView.transform.SetParent(GlobalVar.center.transform, false);
		_throwView.transform.Find("btn")
			.GetComponent<Button>()
			.onClick.AddListener(ThrowImmediately);
		_throwView.transform.Find("quit")
			.GetComponent<Button>()
			.onClick.AddListener(ThrowHide);
	}

	//立即使用
	private void ThrowImmediately()
	{
	    Debug.Log("openthrow");
		//移除该按钮监听器
		if (_throwView)
		{
			_throwView.transform.Find("btn")
				.GetComponent<Button>()
				.onClick.RemoveListener(ThrowImmediately);
		}

		MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "附近没有目标，已丢弃物品", Color.red, 2f);
		// A target id of 0 makes DoEffect return early, so the throw spends the item without an
		// effect.
		SendUseItem(0);
		ThrowHide();
		//播放声音
		AudioManager.Instance.playMusicByID(73);
	}

	//隐藏
	public void ThrowHide()
	{
		if (_throwView)
		{
			Destroy(_throwView);
			_throwView = null;
		}
	}

	public void LoadThrowEffect()
	{
		//创建特效
		GameObject bullet =
			Instantiate(Resources.Load("Prefabs/Effects/effect_throw2") as GameObject);
		bullet.transform.position = caster.transform.position;
		bullet.transform.rotation = caster.transform.rotation;
	}

	//创建玩家回调函数
	private void CreatePlayerCompleteHandler(ValnoZa.IEvent ievent)
	{
		// Each call appends players to canCastList without clearing it first.
		CarbonData data = GameCarbonState.Instance.carbonData;
		List<PlayerUnit> playerList;
		// Players on the other team become the candidate list for targeted items.
		if (data.myTeamType == torvatra.FuBenTeamType.FuBenTeamType_Mouse)
		{
			playerList = data.catPlayer;
		}
		else
		{
			playerList = data.mousePlayer;
		}
		foreach (PlayerUnit player in playerList)
		{
			canCastList.Add(player.gameObject);
		}
		// The caster is this client's own player, looked up by uidMySelf.
		caster = data.allPlayer[data.uidMySelf].gameObject;

		if (_isFirst)
		{
			NetEngine engine = NetEngine.Instance;
			engine.addPacketReceiver(ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP, this);
			engine.addPacketReceiver(ClientCmd.CMD_RES_USE_FUBEN_SKILLPROP, this);
			bool flag = SkillItemUIControl.Instance.CreateSkillItemView();
			EnergyManager.Instance.CreateEnergyUI();
			_isFirst = false;
		}
	}

	private void OnDestroy()
	{
		SkillItemUIControl.Instance.DestroySkillItemView();
		EnergyManager.Instance.DestroyEnergyUI();
		EventMgr.Instance.DetachListener((int) GameCarbonConstant.MsgEventID.MsgEvent_InitMap_CompleteInitMap, this,
			CreatePlayerCompleteHandler);
		NetEngine engine = NetEngine.Instance;
		engine.removePacketReceiver(ClientCmd.CMD_PSH_USE_FUBEN_SKILLPROP, this);
		engine.removePacketReceiver(ClientCmd.CMD_RES_USE_FUBEN_SKILLPROP, this);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// This test also passes after CancelPrepareUseSkill has set -1.
			if (_castId <= 0)
			{
				return;
			}

			// A click that has selected a UI element is left to the UI and does not cast.
			if (eventSystem != null && eventSystem.currentSelectedGameObject != null)
			{
				return;
			}

			//射线检测获得模型对象
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (_isNeedTarget)
			{
				return;
			}
			
			RaycastHit hit;

			// Layer mask 256 is 1 << 8, so only colliders on layer 8 are hit.
			if (Physics.Raycast(ray,out hit, Mathf.Infinity,256))
			{		
				//检查距离
				if (IsInCastRange(hit.point))
				{
					Vector3 temp = Camera.main.WorldToScreenPoint(hit.point);
					// Hits that project to a screen point with both x and y at or below 230 are
					// ignored. For example, (100, 300) still casts.
					if (temp.x > 230 || temp.y > 230)
					{
						SendUseItem(hit.point);
					}
				}
			}

		}
	}

	//检测是否在使用范围内，将来可选用不同误差
	private bool IsInCastRange(Vector3 targetPos)
	{
		//比较距离
		if ((targetPos - caster.transform.position).sqrMagnitude <= 9)
		{
			return true;
		}
		return false;
	}

	//技能特效生成
	private void StartCastItemEffect(SkillItemCastData castData, GameObject user)
	{
		// Turns the user toward the target before the effect prefab spawns at the user.
		user.transform.forward = (castData.targetPos - user.transform.position).normalized;
		CreateEffectById(castData, user);
	}

	//根据id创建特效
	private void CreateEffectById(SkillItemCastData castData, GameObject user)
	{
		rallavio.STATIC_ITEM_INFO itemInfo = BagManager.Instance.GetTemplateInfoById(castData.castId);
		// Packs the cast data and user into a list, which completeload unpacks by index 0 and 1.
		ArrayList temp = new ArrayList();
		temp.Add(castData);
		temp.Add(user);
		switch (castData.castId)
		{
			case 301001:
				castData.effectPrefabName = "SkillItemBulletDecelCard";
				castData.effectClassName = "SkillItemBulletDecelCard";
				// The effect value is 1 divided by the template's prop2, and prop1 gives the keep
				// time.
				castData.effect = (1 / itemInfo.prop2);
				castData.keepTime = itemInfo.prop1;
				completeload("Objects/SkillItemBulletDecelCard", temp);
				break;
			case 301004:
				castData.effectPrefabName = "SkillItemBulletFreeze";
				castData.effectClassName = "SkillItemBulletFreeze";
				castData.keepTime = itemInfo.prop1;
				completeload("Objects/SkillItemBulletFreeze", temp);
				break;
			case 301005:
				castData.effectPrefabName = "SkillItemBulletTomato";
				castData.effectClassName = "SkillItemBulletTomato";
				castData.effect = (1 / itemInfo.prop2);
				castData.keepTime = itemInfo.prop1;
				completeload("Objects/SkillItemBulletTomato", temp);
				break;
			case 301008:
				castData.effectPrefabName = "SkillItemLightning";
				castData.effectClassName = "SkillItemLightning";
				// For these two ids, prop1 is the existence time, prop2 the keep time and prop3
				// the range.
				castData.existTime = itemInfo.prop1;
				castData.keepTime = itemInfo.prop2;
				castData.range = itemInfo.prop3;
				completeload("Objects/SkillItemLightning", temp);
				break;
			case 301009:
				castData.effectPrefabName = "SkillItemTornado";
				castData.effectClassName = "SkillItemTornado";
				castData.existTime = itemInfo.prop1;
				castData.keepTime = itemInfo.prop2;
				castData.range = itemInfo.prop3;
				completeload("Objects/SkillItemTornado", temp);
				break;
		}
	}

	//加载完specific effect后的回调函数，动态添加组件
	private void completeload(string str, ArrayList list)
	{
		ArrayList temp = list as ArrayList;
		SkillItemCastData castData = temp[0] as SkillItemCastData;
		GameObject user = temp[1] as GameObject;

		GameObject bullet = Instantiate(Resources.Load(str) as GameObject);
		Transform trans = bullet.transform;
		// The bullet is parented to this manager and placed at the user's x/z at height 0.5.
		trans.parent = transform;
		trans.position = new Vector3(user.transform.position.x, 0.5f, user.transform.position.z);
		
		// The effect script is found by type name at runtime, so effectClassName must match a
		// loadable SkillItemCastEffectBase subclass.
		Object o = trans.gameObject.AddComponent(System.Type.GetType(castData.effectClassName));
		SkillItemCastEffectBase script = o as SkillItemCastEffectBase;
		script.castData = castData;
	}

	private bool IsUseAtOnce(int id)
	{
		return id == 301002 || id == 301003 || id == 301011 || id == 301012 || id == 301013;
	}

	private bool GetIsNeedTargetById(int itemId)
	{
		return itemId != 301008 && itemId != 301009;
	}

	//由于服务器原因，隐身和保护直接表现，戒指直接+
	private void UseImmediately(int id, GameObject user)
	{
		BuffControl control = user.GetComponent<BuffControl>();
		BuffData data = new BuffData();
		data.castId = id;
		// Ids not listed fall through with a default buff type and are still added.
		switch (id)
		{
			case 301002:
				data.type = BuffData.TypeEnum.Guard;
				data.keepTime = BagManager.Instance.GetTemplateInfoById(id).prop1;
				break;
			case 301003:
				data.type = BuffData.TypeEnum.Invisible;
				// The invisible buff uses a fixed 5 second keep time instead of the template
				// value.
				data.keepTime = 5f;
				break;
			//增加能量
			case 301011:
			case 301012:
			case 301013:
				// Only the user's own client gains the energy.
				if (user == caster)
				{
					EnergyManager.Instance.curEnergyNum += BagManager.Instance.GetTemplateInfoById(id).prop1;
				}
				// The energy ids return before AddOneBuff, so they add no buff.
				return;
		}
		control.AddOneBuff(data);
	}

	public void SendUseItem(ulong targetId)
	{
		// Each use request first sends a score update of 10.
		TorvatraScoreManager.Instance.SendUpdateScore(10);

		ReqUserFuBenSkillProp temp = new ReqUserFuBenSkillProp();
		temp.SceneID = GameCarbonManager.Instance.GetSceneID();
		temp.RoomID = GameCarbonManager.Instance.GetRoomID();
		FuBenSkillPropInfo castInfo = new FuBenSkillPropInfo();
		castInfo.iType = FuBenSkillPropInfo.enType.enItemTarget;
		// Uses the uid and id stored by PrepareUseSkill, so it needs a prior PrepareUseSkill call.
		castInfo.uidItem = _castUid;
		castInfo.itemId = _castId;
		castInfo.uidActor = GameCarbonState.Instance.carbonData.uidMySelf;
		castInfo.uidTarget = targetId;
		temp.itemInfo = castInfo;
		NetEngine.Instance.SendMsg(((ushort) 0x2612), temp);
		
		//block use skill
		SkillItemUIControl.Instance.isForbid = true;
		OtherManager.Instance.useItemID = _castId.ToString();
		
		Debug.Log("CMD_REQ_USE_FUBEN_SKILLPROP"+ _castId.ToString());
	}

	public void SendUseItem(Vector3 targetPos)
	{
		TorvatraScoreManager.Instance.SendUpdateScore(10);

		ReqUserFuBenSkillProp temp = new ReqUserFuBenSkillProp();
		temp.SceneID = GameCarbonManager.Instance.GetSceneID();
		temp.RoomID = GameCarbonManager.Instance.GetRoomID();
		FuBenSkillPropInfo castInfo = new FuBenSkillPropInfo();
		castInfo.iType = FuBenSkillPropInfo.enType.enItemPos;
		castInfo.uidItem = _castUid;
		castInfo.itemId = _castId;
		castInfo.uidActor = GameCarbonState.Instance.carbonData.uidMySelf;
		pbVector3 temppos = new pbVector3();
		temppos.x = targetPos.x;
		temppos.y = targetPos.y;
		temppos.z = targetPos.z;
		castInfo.targetPos = temppos;
		temp.itemInfo = castInfo;
		NetEngine.Instance.SendMsg(((ushort) 0x2612), temp);
		
		//block use skill
		SkillItemUIControl.Instance.isForbid = true;
		OtherManager.Instance.useItemID = _castId.ToString();
		
		Debug.Log("CMD_REQ_USE_FUBEN_SKILLPROP"+ _castId.ToString());
	}

	//1:only item 2: backpack item
	public void SendUseItem(int type, ulong uidItem, int itemId)
	{
		TorvatraScoreManager.Instance.SendUpdateScore(10);

		ReqUserFuBenSkillProp temp = new ReqUserFuBenSkillProp();
		temp.SceneID = GameCarbonManager.Instance.GetSceneID();
		temp.RoomID = GameCarbonManager.Instance.GetRoomID();
		FuBenSkillPropInfo castInfo = new FuBenSkillPropInfo();
		// Type 1 is a standalone item and any other value is a bag item, which DoEffect handles
		// through HideComponent.
		if (type == 1)
		{
			castInfo.iType = FuBenSkillPropInfo.enType.enOnlyItem;
		}
		else 
		{
			castInfo.iType = FuBenSkillPropInfo.enType.enBagItem;
		}
		castInfo.uidItem = uidItem;
		castInfo.itemId = itemId;
		castInfo.uidActor = GameCarbonState.Instance.carbonData.uidMySelf;
		temp.itemInfo = castInfo;
		NetEngine.Instance.SendMsg(((ushort) 0x2612), temp);
		
		//block use skill
		SkillItemUIControl.Instance.isForbid = true;
		// Every overload records useItemID, which the success reply later reports.
		OtherManager.Instance.useItemID = itemId.ToString();
		Debug.Log("CMD_REQ_USE_FUBEN_SKILLPROP"+ itemId.ToString());
	}

	private void DoEffect(FuBenSkillPropInfo propInfo)
	{
		SkillItemCastData castData = new SkillItemCastData();
		switch (propInfo.iType)
		{
			case FuBenSkillPropInfo.enType.enItemTarget:
				if (propInfo.uidTarget == 0)
				{
					return;
				}

				castData.target = GameCarbonState.Instance.carbonData.allPlayer[propInfo.uidTarget].gameObject;
				castData.targetPos = castData.target.transform.position;
				break;
			case FuBenSkillPropInfo.enType.enItemPos:
				castData.targetPos = new Vector3(propInfo.targetPos.x, propInfo.targetPos.y, propInfo.targetPos.z);
				break;
			case FuBenSkillPropInfo.enType.enOnlyTarget:
				break;
			case FuBenSkillPropInfo.enType.enOnlyItem:
				// Standalone items go to UseImmediately with the acting player and spawn no
				// projectile.
				UseImmediately(propInfo.itemId, GameCarbonState.Instance.carbonData.allPlayer[propInfo.uidActor].gameObject);
				return;
			case FuBenSkillPropInfo.enType.enBagItem:
				//执行，告诉隐身类进行判断
				if (propInfo.uidActor == GameCarbonState.Instance.carbonData.uidMySelf)
				{
					HideComponent temp = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetUnitComponent<HideComponent>();
					if (temp != null)
					{
						temp.ReviveIM();
					}
				}
				return;
		}
		castData.castId = propInfo.itemId;
		StartCastItemEffect(castData, GameCarbonState.Instance.carbonData.allPlayer[propInfo.uidActor].gameObject);
	}

	//立即使用隐身道具
	public void ShowReviveImmediatelyView()
	{
		// Clears any earlier view first, so at most one revive view exists.
		HideReviveImmediatelyView();
		if (BagManager.Instance.IsItemOwnedById(301010))
		{
			//参考旧版创建canvas，增加按钮立刻使用
			_reviveView =
				AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TempSkillItem/ReviveImmediateView", null);
			_reviveView.transform.SetParent(GlobalVar.center.transform, false);
			_reviveView.transform.Find("btn")
				.GetComponent<Button>()
				.onClick.AddListener(UseReviveImmediately);
		}
	}

	//使用隐身
	private void UseReviveImmediately()
	{
		//移除该按钮监听器
		if (_reviveView)
		{
			_reviveView.transform.Find("btn")
				.GetComponent<Button>()
				.onClick.RemoveListener(UseReviveImmediately);
		}

		BagData itemData = BagManager.Instance.GetBagDataById(301010);
		if (itemData != null)
		{
			// Sends item 301010 as type 2, a bag item, with its owned object uid.
			SendUseItem(2, itemData.goodsData.object_uid, itemData.templateInfo.id);
		}
	}

	//移除canvas节点
	public void HideReviveImmediatelyView()
	{
		if (_reviveView)
		{
			Destroy(_reviveView);
			_reviveView = null;
		}
	}
}
