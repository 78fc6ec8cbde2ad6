/*
 * First game state: entering it initializes network data, subscribes to GameSetting's load-success
 * and load-fail events and starts loading settings, moving to the LoadData state on success.
 * Leaving unsubscribes both, and since GotoState calls Leave first, the handlers are removed
 * before LoadData is entered.
 */
using UnityEngine;
using ValnoZa;
using torvatra;

public class GoState : IEventListener, IGameState
{
	static GoState instance = null;
	private const int SettingLoadSuccess = 0;
	private const int SettingLoadFail = -1;
    public GoState()
    {
    }
    #region ------------- interface IEventListener STARTS HERE -------------
    bool IEventListener.HandleEvent(IEvent evt)
    {
        GameLog.Log("Event received: " + evt.GetKey().ToString());
        return false;
    }

    #endregion ------------- interface IEventListener ENDS HERE -------------

    public static GoState Instance	
	{
		get
		{
			if(instance == null)
			{
				instance = new GoState(); 			
			}
			return instance;
		}
	}
	
	public static bool IsValid()
	{
		return instance != null;
	}

	#region ---------- interface of IGameState STARTS HERE ----------

	public bool Create()
	{
		GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_Go, Instance);
		return true;
	}
	
	public bool Enter(object[] param = null)
	{
		DmNetworkData.Instance.Initialize();
        //固定写法，监听事件
		GameSetting setting = GameSetting.Instance;
		setting.AddListener(SettingLoadSuccess, this, onSettingLoad);
		setting.AddListener(SettingLoadFail, this, onSettingLoad);
		// Listeners are added before load so that an event raised while loading is not missed.
		setting.load();
		
		return true;
	}
	
	private void onSettingLoad(IEvent evt)
	{
		int key = evt.GetKey();
		// A failed load is handled only by not switching, so the game stays in this state.
		if(key == SettingLoadSuccess)
		{
            // Passing null to the params array makes param itself null.
            GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_LoadData,null);
		}
	}
	
	public bool Leave()
	{
		GameSetting setting = GameSetting.Instance;
		setting.DetachListener(SettingLoadSuccess, this, onSettingLoad);
		setting.DetachListener(SettingLoadFail, this, onSettingLoad);
		return true;
	}
	
	public void Release()
	{

	}
    private void CreateUI()
    {
    }


	#endregion ---------- interface of IGameState ENDS HERE ----------

}
