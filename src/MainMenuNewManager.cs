/*
 * A lazily created singleton, not a component, that routes main-menu actions to screens and game
 * states. Most show methods first switch off the move joystick and camera controller, then either
 * push a key and prefab path onto UIManager or call another manager's open method. The two
 * level-gated entries instead turn those controls back on and show a floating message when the
 * player's level is too low. openModleByIndex maps a menu index to these methods. The red-point
 * and effect calls reach the MainMenu component by looking up a fixed hierarchy path on every
 * call.
 */
using UnityEngine;
using DG.Tweening;

public class MainMenuNewManager
{
	private static MainMenuNewManager s_instance;

	private MainMenuNewManager()
	{
	}

	/// <summary>
	/// The instance is created on first access and kept from then on; the private constructor makes
	/// this the only way to obtain one.
	/// </summary>
	public static MainMenuNewManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance	= new MainMenuNewManager();
			}
			
			return s_instance;
		}
	}
	
	public void ShowRedPointById(int id, bool value, RedPointType type = RedPointType.Icon)
	{
		// GameObject.Find returns null when nothing exists at that path, and in that case the call
		// does nothing.
		GameObject mainMenuContent	= GameObject.Find("Canvas_GO/mainUI/center/Module_mainMenu(Clone)/mainMenu(Clone)");
		
		if (mainMenuContent)
		{
			mainMenuContent.GetComponent<MainMenu>().ShowRedPointById(id, value, type);
		}
	}

	/// <summary>
	/// Returns false whenever the main menu is not found, so an absent menu reads as having no red
	/// point.
	/// </summary>
	public bool IsDisPlayRedPointById(int id)
	{
		GameObject mainMenuContent	= GameObject.Find("Canvas_GO/mainUI/center/Module_mainMenu(Clone)/mainMenu(Clone)");

		if (mainMenuContent)
		{
			return mainMenuContent.GetComponent<MainMenu>().IsDisPlayRedPointById(id);
		}
		else
		{
			return false;
		}
	}

    //设置特效播放
    public void SetActiveEffect(bool isActive)
    {
        GameObject mainMenuContent = GameObject.Find("Canvas_GO/mainUI/center/Module_mainMenu(Clone)/mainMenu(Clone)");
        if (mainMenuContent)
        {
            GameObject[] effect = mainMenuContent.GetComponent<MainMenu>().MainUIEffects;
            foreach (var e in effect)
            {
                e.SetActive(isActive);
            }
        }
    }

	/// <summary>
	/// The two Enable...(false) calls come before the push; most show methods below repeat this
	/// pattern.
	/// </summary>
	public void showUserDetailInfo()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("playerInfo", "Prefabs/ModulePrefabs/PlayerInfoModule/playerInformation");
	}
	
	/// <summary>
	/// Leaves joystick and camera state untouched and switches to the lobby state, passing
	/// EnterType_None as the only argument.
	/// </summary>
	public void showChooseMode()
	{
		//打开模式选择界面
		GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_Lobby, new object[] { EnterLobbyType.EnterType_None });
	}
	
	public void showHomeLand()
	{
		// Below level 5 the method shows a floating message, re-enables movement and camera, and
		// returns. At 5 or above it enters the homeland state without touching input, so level 4
		// returns early and level 5 proceeds.
		int activeLevel = 5;//开启的等级
		int roleLevel = DmRuntimeData.Instance.getActorBasicData().level;
		if (roleLevel < activeLevel)
		{
			MoveTextManager.Instance.Add2DTextDefault("家园" + activeLevel + "级才开放！");
			MoveJoystickController.Instance.EnableMoveJoystick(true);
			MoveJoystickController.Instance.EnableCameraController(true);
			return;
		}

		GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_HomeLand, null);
	}
	/// <summary>
	/// Calls Jump on the main actor's MoveController, so GetMainActor must return an actor that has
	/// that component.
	/// </summary>
	public void Jump()
	{
	    PlayerManager.Instance.GetMainActor().GetComponent<MoveController>().Jump();
	}

	public void showChatRoom()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("ChatRoom", "Prefabs/ModulePrefabs/ChatRoomModule/ChatRoom");
	}
		
	public void showRank()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("Leaderboard", "Prefabs/ModulePrefabs/RankModule/RankUI");
	}
	
	public void showSocial()
	{		
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("Social", "Prefabs/ModulePrefabs/FriendModule/FriendUI");
	}
	
	public void showMail()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("Mail", "Prefabs/ModulePrefabs/MailModule/MailUI");
	}
	
	public void showStudentUnion()
	{
		// Uses the same gate as showHomeLand with a threshold of 8; input is disabled only after
		// the gate passes.
		int activeLevel = 8;//学生会开放等级
		int roleLevel = DmRuntimeData.Instance.getActorBasicData().level;
		if (roleLevel < activeLevel)
		{
			MoveTextManager.Instance.Add2DTextDefault("学生会" + activeLevel + "级才开放！");
			MoveJoystickController.Instance.EnableMoveJoystick(true);
			MoveJoystickController.Instance.EnableCameraController(true);
			return;
		}

		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);
		
		UIManager.Instance.push("StudentUnion", "Prefabs/ModulePrefabs/StudentUnionModule/StudentUnionUI");
	}
	
	public void showActivity()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);
		
		UIManager.Instance.push("Activity", "Prefabs/ModulePrefabs/ActivityModule/ActivityUI");
	}
	
	public void showSignIn()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);
		
		UIManager.Instance.push("SignIn", "Prefabs/ModulePrefabs/SignModule/SignUI");
	}

	public void showTujian()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		IllustratedManager.Instance.openTujian();
	}
	
	public void showAuction()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);
		AuctionManager.Instance.openAuction();
	}
	
	public void showSetting()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("setting", "Prefabs/ModulePrefabs/Setting/setting");
	}
	
	public void showTask()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		TaskManager.Instance.openTaskUI();
	}
	
	public void showShop()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("shop", "Prefabs/ModulePrefabs/ShopModule/mallUI");
	}
	
	public void showBag()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		BagManager.Instance.openBagUI();
	}
	
	public void showKnowledgeHouse()
	{
		MoveJoystickController.Instance.EnableMoveJoystick(false);
		MoveJoystickController.Instance.EnableCameraController(false);

		UIManager.Instance.push("onKnowledgeHouse", "Prefabs/ModulePrefabs/KnowledgeHouse/KnowledgeHouseMainView");
	}

	/// <summary>
	/// Unlike most show methods, this one opens its UI without disabling the joystick or camera.
	/// </summary>
	public void showExploreUI()
	{
        ExploreManager.Instance.openExploreUI();
	}

	/// <summary>
	/// Any index above 0 first pops the current top screen, even 15 and unknown values, which then
	/// open nothing new. Index 0 does nothing, and negative indices skip the pop but fall to
	/// default. For example, index 10 at level 3 pops, then shows the level message and re-enables
	/// input.
	/// </summary>
	public void	openModleByIndex(int index)
	{
		if( index > 0)
		{
			UIManager.Instance.pop();
		}
		switch (index)
		{
		case 0:
			break;
		case 1:
			showUserDetailInfo();
			break;
		case 2:
			showChatRoom();
			break;
		case 3:
			showBag();
			break;
		case 4:
			showSocial();
			break;
		case 5:
			showShop();
			break;
		case 6:
			// Opens the NPC shop directly, without disabling the joystick or camera.
			MallManager.Instance.openNPCShop();

			break;
		case 7:
			showMail();
			break;
		case 8:
			showKnowledgeHouse();
			break;
		case 9:
			showStudentUnion();
			break;
		case 10:
			showHomeLand();
			break;
		case 11:
			showRank();
			break;
		case 12:
			showAuction();
			break;
		case 13:
			showTujian();
			break;
		case 14:
			showExploreUI();
			break;
		case 15:
			break;
		case 16:
			showActivity();
			break;
		case 17:
			showTask();
			break;
		case 18:
			showSetting();
			break;
		// Pushes the help screen inline, with the same input-disable step the show methods use.
		case 19://帮助
			MoveJoystickController.Instance.EnableMoveJoystick(false);
			MoveJoystickController.Instance.EnableCameraController(false);
			
			UIManager.Instance.push("helpUI", "Prefabs/ModulePrefabs/Help/helpUI");
			
			break;
		case 20:
			//选择模式
			showChooseMode();
			break;
		case 21:
			//签到
			showSignIn();
			break;
		// Reached by any index outside 0 to 21, and shows a floating message.
		default:
			MoveTextManager.Instance.Add2DTextDefault("没有对应的开启模块");
			break;
		}
	}
		

}
