/*
 * Sets up a static NPC or building from table data keyed by its ObjectID and reacts when the
 * player confirms entering it. DmInit reads the building info, stores its name and view type, and
 * then starts the object, which attaches an InteractiveComponent. onSureEnter with code 0 picks a
 * destination by ObjectID: a game state change for the lobby and manor, a UI module push for the
 * knowledge house, task and shop, and only a log line for the rest.
 */
using Foundation;
using ValnoZa;
using UnityEngine;
using ProtoBuf;

public class NPCObject : DmObject
{
	protected string BuildingName;

	public string ClickedAction;

	private bool hasShowMessage = false;

	void Start ()
	{
		
	}
	
	public override void DmInit ()
	{
		base.DmInit ();
		rallavio.STATIC_NPC_INFO info = DataManager.Instance.GetBuildingInfo (ObjectID);

		BuildingName = info.building_name;
		// The table's npc_type is cast straight to DmViewType, so its numbers must match that
		// enum.
		m_viewType = (DmViewType)info.npc_type;
		DmStart ();
	}
	
	public virtual void Update ()
	{

	}
	
	public override void DmStart ()
	{
		base.DmStart ();

		InteractiveComponent comp = new InteractiveComponent ();
		this.AddComponent (comp);
	}
	
	public override void DmDestroy ()
	{
		base.DmDestroy ();
	}

	public override void OnClicked ()
	{
		if (!hasShowMessage) {
			if (m_viewType == DmViewType.DVT_Building) {
			} else if (m_viewType == DmViewType.DVT_Creature) {
			}
		}
	}

	public void onSureEnter (int code)
	{
		// The flag is cleared for every code, so OnClicked can respond again.
		hasShowMessage = false;
		if (code == 0) {
			if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_LOBBY) {
				GameStateManager.Instance.GotoState (torvatra.GAME_STATE_TYPE.GameState_Lobby, EnterLobbyType.EnterType_None);
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_MANOR) {
				// The manor opens at actor level 8: at level 7 the notice is shown and the state
				// does not change.
				if (DmRuntimeData.Instance.getActorBasicData ().level < 8) {
					MoveTextManager.Instance.Add2DTextDefault ("家园8级才开放！", 1);
					return;
				}
				GameStateManager.Instance.GotoState (torvatra.GAME_STATE_TYPE.GameState_HomeLand, null);
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_STAR) {
				//进入明星系统
				Debug.Log ("点击npc");
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_KNOWLEDGE) {
				//进入知识屋
				MoveJoystickController.Instance.EnableMoveJoystick (false);
				// Joystick and camera control are switched off before the module UI is pushed; the
				// task and shop branches do the same pair.
				MoveJoystickController.Instance.EnableCameraController (false);
				UIManager.Instance.push ("onKnowledgeHouse", "Prefabs/ModulePrefabs/KnowledgeHouse/KnowledgeHouseMainView");
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_TASK) {
				//任务
				MoveJoystickController.Instance.EnableMoveJoystick (false);
				MoveJoystickController.Instance.EnableCameraController (false);
				UIManager.Instance.push ("task", "Prefabs/ModulePrefabs/TaskModule/TaskUI");
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_NOTICE) {
				//进入公告栏
				Debug.Log ("公告栏");
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_SHOP) {
				//进入商店
				MoveJoystickController.Instance.EnableMoveJoystick (false);
				MoveJoystickController.Instance.EnableCameraController (false);
				UIManager.Instance.push ("shop", "Prefabs/ModulePrefabs/ShopModule/shopUI");
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_AUCTION) {
				//进入拍卖大厅
				Debug.Log ("拍卖大厅");
			} else if (ObjectID == (int)torvatra.MAGIC_NPC_ID.NPC_PANDA) {

				Debug.Log ("熊猫");
			
			}
		} else if (code == 1) {

		}
	}
}
