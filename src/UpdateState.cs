/*
 * Loading state registered under GameState_LoadData that chains two loads: Enter starts the config
 * load, and its completion starts the asset preload. Each step listens on keys 0 and -1 with the
 * same handler and detaches both keys when it runs. The handlers do not tell the keys apart, so
 * either key moves the chain on.
 */
using UnityEngine;
using ValnoZa;
using torvatra;

public class UpdateState : IEventListener, IGameState
{
    bool IEventListener.HandleEvent(IEvent evt)
    {
        return false;
    }

	//=================================================================================================
	// Create instance for manager
	private static UpdateState instance = null;
	
	public static UpdateState Instance
	{
		get
		{
			// Make sure there is only one instance
			if (instance == null)
			{
				instance = new UpdateState();
			}
			return instance;
		}
	}
	
	// Return wether identiy for singleton instance
	public static bool IsValid()
	{
		return (instance == null) ? false : true;
	}

	public bool Create()
	{
		GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_LoadData, Instance);
		return true;
	}	
	
	public bool Enter(object[] param)
	{
		loadGameConfig();
		return true;
	}
	
	public bool Leave()
	{
		return true;
	}

	public void Release()
	{
	}


	//=================================================================================================

	protected void loadGameConfig()
	{
		DataManager dataManager = DataManager.Instance;
		// Both keys go to one handler, and they are attached before loadConfig starts so that an
		// event raised during the call is also caught.
		dataManager.AddListener(0, this, onConfigLoad);
		dataManager.AddListener(-1, this, onConfigLoad);
		dataManager.loadConfig();
	}
	
	//=================================================================================================
	// Call back functions
	protected void onConfigLoad(IEvent evt)
	{
		DataManager dataManager = DataManager.Instance;
		// Detaching both keys first means a later event on the other key does not start the
		// preload a second time.
		dataManager.DetachListener(0, this, onConfigLoad);
		dataManager.DetachListener(-1, this, onConfigLoad);
		
        AssetLoader.Instance.AddListener(0, this, onResLoadComplete);    		
        AssetLoader.Instance.AddListener(-1, this, onResLoadComplete);
        // The preload starts only after the config load has signalled on key 0 or -1.
        AssetLoader.Instance.PreLoad();
	}
	
	protected void onResLoadComplete(IEvent evt)
	{    		
        // Only detaches the listeners; no state change follows here.
        AssetLoader.Instance.DetachListener(0, this, onResLoadComplete);    		
        AssetLoader.Instance.DetachListener(-1, this, onResLoadComplete);
	}
	
}
