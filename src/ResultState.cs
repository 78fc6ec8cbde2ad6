/*
 * Game state for the round result, registered as a lazily created singleton under
 * GameState_Result. Enter loads the battle result prefab under GlobalVar.center and passes the
 * round result and uid to its CarbonResult component. Leave destroys that object and any rank list
 * object.
 */
using UnityEngine;
using torvatra;

public class ResultState : IGameState
{
	public GameObject battleResultUI; 	

	public GameObject rankListUI;

	bool bWon = false;
	// Create instance for manager
	private static ResultState instance = null;
	
	public static ResultState Instance
	{
		get
		{
			// Make sure there is only one instance
			if (instance == null)
			{
				instance = new ResultState();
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
		GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_Result, Instance);
		return true;
	}
	
	
	public bool Enter(object[] param)
	{
		// param[0] must be a RoundResult and param[1] a boxed ulong; unboxing a boxed int as ulong
		// throws InvalidCastException.
		RoundResult result = (RoundResult)param[0];
		ulong uid = (ulong)param[1];

		GameObject battleResultUIObj = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/battleResult", GlobalVar.center);

        // If the prefab does not load, battleResultUI keeps whatever it held before, and Leave
        // destroys that.
        if (battleResultUIObj != null)
        {
			battleResultUI = battleResultUIObj;
			CarbonResult carbonResult = battleResultUIObj.GetComponent<CarbonResult>();

			// The info is passed only when the prefab carries a CarbonResult component.
			if(carbonResult)
			{
				carbonResult.setInfo(result, uid);
			}
                    
        }
		
		return true;
	}

	
	public bool Leave()
	{
		Object.Destroy(battleResultUI);
		// rankListUI is destroyed only when set; nothing in this class assigns it.
		if (rankListUI)
		{
			Object.Destroy(rankListUI);
		}
        return true;
	}
	
	public void Release()
	{
	}

	void OnDestroy()
	{
	}
}
