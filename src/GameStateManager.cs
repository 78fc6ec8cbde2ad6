/*
 * Holds one registered instance per game state type and switches between them, leaving the current
 * state before entering the next. Start must run first: it creates the table and calls Create on
 * each state, which registers itself through AddState.
 */
using System.Collections.Generic;
using UnityEngine;
using torvatra;

public class GameStateManager
{
	static GameStateManager instance = null;
	
	Dictionary<GAME_STATE_TYPE, IGameState> _states; 
	IGameState curState;
	bool Entered = false;
	object[] enterParam;
	
	public static GameStateManager Instance	
	{
		get
		{
			if(instance == null)
			{
				instance = new GameStateManager(); 
			}
			return instance;
		}
	}
	
	public void Start()
	{
		_states = new Dictionary<GAME_STATE_TYPE, IGameState>();
		GoState.Instance.Create();
		LoginState.Instance.Create();
		UpdateState.Instance.Create();
		
		SelectAvatarState.Instance.Create();
		EnterServerState.Instance.Create();
		GameLobbyState.Instance.Create();
		GameCarbonState.Instance.Create();
		
		HomeLandState.Instance.Create();
		MainCityState.Instance.Create();
		ResultState.Instance.Create();
	}
	
	public void AddState(GAME_STATE_TYPE type, IGameState state)
	{
		// Dictionary.Add throws on a type registered twice.
		_states.Add(type, state);
	}
	
	public bool OnUpdateEnter(float deltaTime)
	{
		curState.Enter(enterParam);
		return true;
	}
	
	public bool IsInState(GAME_STATE_TYPE type)
	{
		// Throws if the type was never registered; otherwise true only when that instance is
		// current.
		return _states[type] == curState;
	}
	
	public void GotoState(GAME_STATE_TYPE state, params object[] param)
	{
		// Rejects values at or past the count marker; an in-range type with no registered state
		// still throws at the lookup below.
		if(state >= GAME_STATE_TYPE.GameState_Count)
		{
			Debug.LogError("GotoState: Wrong State");
			return;
		}
		if(curState != null)
		{
			curState.Leave();
		}
		curState = _states[state];
		curState.Enter(param);
	}

    public IGameState GetCurrentGameState()
    {
        return curState;
    }
    public IGameState GetGameState(GAME_STATE_TYPE state)
    {
        if (state >= GAME_STATE_TYPE.GameState_Count)
        {
            Debug.LogError("GetGameState: Wrong State");
            return null;
        }
        return _states[state];
    }
}
