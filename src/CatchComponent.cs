/*
 * Runs a cat player's detect and catch actions against mouse players. It finds a nearby mouse,
 * tells the server through carbon sub-messages, plays the catch animation and effects, and freezes
 * the cat's MoveController. The server's answer comes back through CatchResult, which schedules
 * timed callbacks that play a victory or stand animation and then turn moving and jumping back on.
 * Events 1303 and 1304 cancel those pending timeouts. The MoveController is cached at Init only
 * for the local actor and is looked up on the first catch otherwise.
 */
using System;
using Foundation;
using ValnoZa;
using UnityEngine;
using ProtoBuf;
using Foundation.Utils;

public class CatchComponent : ComponentBase, IEventListener
{
	public MouseAI targetMouse;

	protected PlayerUnit m_unit;
	protected Animator animator;
	protected MoveController mc;

	public CatchComponent ()
	{
	}

	bool IEventListener.HandleEvent (IEvent evt)
	{
		return false;
	}

	public override void Init (AbstractEntity unit)
	{
		base.Init (unit);
		// m_object is set by base.Init, and the cast gives null if the entity is not a PlayerUnit.
		m_unit = m_object as PlayerUnit;
		animator = m_unit.getGameView ().ModelInstance.GetComponent<Animator> ();
		if (m_unit.UID == DmRuntimeData.Instance.GetActorUID ()) {
			mc = m_unit.transform.GetComponent<MoveController> ();
		}
		// Both events go to the same handler, which drops all three pending timeouts.
		EventMgr.Instance.AddListener (1303, this, RemoveFacade);
		EventMgr.Instance.AddListener (1304, this, RemoveFacade);
	}

	//此方法处理结果Facade的Remove /Bug修复.
	void RemoveFacade (IEvent e)
	{
		Facade.g_timer.RemoveTimeout (EnableMoveJump);
		Facade.g_timer.RemoveTimeout (HandleResultFail);
		Facade.g_timer.RemoveTimeout (HandleResultSucc);
	}

	public override void Update ()
	{
	}

	public void DetectMouse (float range = 4.0f)
	{
		// Passing true looks only for mice whose HideComponent reports isChanged.
		PlayerUnit mouse = GetTarget (range, true);
		if (mouse) {
			torvatra.Carbon_MouseChange c_msg = new torvatra.Carbon_MouseChange ();
			c_msg.isChangeTo = false;
			c_msg.uidMouse = mouse.UID;
			GameCarbonState.Instance.SendSubMsg ((int)torvatra.ClientSubCmd_Carbon.CMD_CARBON_MOUSE_CHANGE, c_msg); 
		} else {
			if (m_unit.Role == RolePlay.cat) {
				MoveTextManager.Instance.Add2DText (new Vector2 (0, 0), "范围内没有老鼠", MoveTextManager.Instance.defaultColor, 0.5f);
			}
		}

		// The detect message is sent whether or not a mouse was found.
		torvatra.Carbon_CatDetect msg = new torvatra.Carbon_CatDetect ();
		msg.uidCat = m_unit.UID;
		GameCarbonState.Instance.SendSubMsg ((int)torvatra.ClientSubCmd_Carbon.CMD_CARBON_CAT_DETECT, msg); 

		LoadDetectEffect ();
		AudioManager.Instance.playMusicByID (31);
	}

	public void LoadDetectEffect ()
	{
		string path = "Prefabs/Effects/Effect_CatDetect";
		completeload (path);
	}

	//完成后的处理
	private void completeload (string path)
	{
		GameObject g = UnityEngine.Object.Instantiate (UnityEngine.Resources.Load (path) as GameObject) as GameObject;
		g.transform.position = m_unit.transform.position;
		g.transform.rotation = m_unit.transform.rotation;
	}

	// --------------------------
	//      抓捕
	// --------------------------
	public void CatchMouse (float range = 6.0f)
	{
		// Passing false looks only for mice that are not changed; with none in range, uidMouse
		// keeps its default and the catch message is still sent.
		PlayerUnit mouse = GetTarget (range, false);
		torvatra.Carbon_CatchMouse c_msg = new torvatra.Carbon_CatchMouse ();
		c_msg.uidCat = m_unit.UID;
		if (mouse) {
			Vector3 dir = mouse.transform.position - m_unit.transform.position;
			float angle = Vector3.Angle (dir, m_unit.transform.forward);
			if (angle < 365) { //大吼一声的角度是任意方向.
				if (!mouse.GetUnitComponent<HideComponent> ().isChanged) {
					c_msg.uidMouse = mouse.UID;
				}
				//动物音效
				if (m_unit.UID == DmRuntimeData.Instance.GetActorUID ()) {
					// The sound ID follows the actor's model: for model 2 it is 3 * 2 + 8 = 14.
					AudioManager.Instance.playMusicByID (3 * DmRuntimeData.Instance.getActorBasicData ().model + 8);
				}
			} else {
				// On a miss, movement comes back after 1.2 seconds; on a hit it waits for
				// CatchResult instead.
				Facade.g_timer.SetTimeout (1.2f, EnableMoveJump);
				if (m_unit.Role == RolePlay.cat) {
					MoveTextManager.Instance.Add2DText (new Vector2 (0, 0), "前方没有老鼠", MoveTextManager.Instance.defaultColor, 0.5f);
				}
			}
		} else {
			Facade.g_timer.SetTimeout (1.2f, EnableMoveJump);
			if (m_unit.Role == RolePlay.cat) {
				MoveTextManager.Instance.Add2DText (new Vector2 (0, 0), "抓捕范围内没有老鼠", MoveTextManager.Instance.defaultColor, 0.5f);
			}
		}

		GameCarbonState.Instance.SendSubMsg ((int)torvatra.ClientSubCmd_Carbon.CMD_CARBON_CATCH_MOUSE, c_msg); 
		Catch ();

		// For a unit that is not the local actor, Init left mc null, so it is looked up here; if
		// the object has no MoveController, nothing is frozen.
		if (mc == null) {
			mc = m_unit.transform.GetComponent<MoveController> ();
		}
		if (mc) {
			mc.MoveEnable = false;
			mc.JumpEnable = false;
			mc.moveEnableTime = 0;
		}
	}

	private void EnableMoveJump (object o)
	{
		// AI cats also clear useSkill so their CatAI can act again.
		if (m_unit.Role == RolePlay.AI_Cat) {
			m_unit.GetUnitComponent<CatAI> ().useSkill = false;
		}

		if (mc) {
			mc.MoveEnable = true;
			mc.JumpEnable = true;
			mc.moveEnableTime = 0;
		}
	}


	public void Catch ()
	{
		animator.SetTrigger ("catch");

		//粒子播放
		GameObject g = UnityEngine.Object.Instantiate (UnityEngine.Resources.Load ("Prefabs/Effects/Effect_Catch") as GameObject) as GameObject;
		g.transform.position = m_unit.transform.position;
		g.transform.rotation = m_unit.transform.rotation;
		// Parenting the effect to the cat keeps it on the cat as it moves.
		g.transform.SetParent (m_unit.transform);
	}

	//抓捕结果
	public void CatchResult (bool isSucc, PlayerUnit mouse)
	{
		// On success there are 1.2 seconds to the victory trigger and another 1.2 before movement
		// returns, 2.4 seconds in all. On failure, movement comes back and stand plays after 1.2
		// seconds.
		if (isSucc) {
			Facade.g_timer.SetTimeout (1.2f, HandleResultSucc);

			if (m_unit.Role == RolePlay.cat) {
				MoveTextManager.Instance.Add2DText(new Vector2(0,200), m_unit.playerName +"   抓到了老鼠   "+mouse.playerName, MoveTextManager.Instance.defaultColor, 0.5f);
			}
		} else {
			//播放失败动画
			Facade.g_timer.SetTimeout (1.2f, HandleResultFail);
			if (m_unit.Role == RolePlay.cat) {
			}
		}
	}

	private void HandleResultSucc (object o)
	{
		Facade.g_timer.SetTimeout (1.2f, EnableMoveJump);
		animator.SetTrigger ("victory");
	}

	private void HandleResultFail (object o)
	{
		EnableMoveJump (null);
		animator.SetTrigger ("stand");
	}

	private PlayerUnit GetTarget (float range, bool changed)
	{
		// Returns the first matching mouse in list order, not the nearest one. Caught and guarded
		// mice are skipped, and the distance must be strictly below range.
		foreach (PlayerUnit unit in GameCarbonState.Instance.carbonData.mousePlayer) {
			if (!unit.GetUnitComponent<HideComponent> ().isCatched && !unit.GetUnitComponent<HideComponent> ().isGuard && unit.GetUnitComponent<HideComponent> ().isChanged == changed) {
				float dis = Vector3.Distance (m_unit.transform.position, unit.transform.position);
				if (dis < range) {
					return unit;
				}
			}
		}
		return null;
	}

	public override void UnInit ()
	{
		base.UnInit ();
	}
}
