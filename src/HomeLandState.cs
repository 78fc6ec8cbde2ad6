/*
 * Game state for the home land: entering loads the HomeLandTest scene, and leaving clears any
 * object being edited by the HomeLandEdit on the scene object named Plane.
 */
using UnityEngine;
using torvatra;

public class HomeLandState : IGameState
{
	static HomeLandState instance = null;

	public static HomeLandState Instance	
	{
		get
		{
			if(instance == null)
			{
				instance = new HomeLandState(); 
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
		GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_HomeLand, Instance);
		return true;
	}
	
	public bool Enter(object[] param = null)
	{
		Application.LoadLevel("HomeLandTest");
		return true;
	}
	
	public bool Leave()
	{
		// Skips the clean-up when Plane carries no HomeLandEdit component.
		if(GameObject.Find("Plane").GetComponent<HomeLandEdit>() != null)
		{
			GameObject.Find("Plane").GetComponent<HomeLandEdit>().CleanCurrentEdit();
		}
		return true;
	}
	
	
	public void Release()
	{	
	}
	
	
	
	#endregion ---------- interface of IGameState ENDS HERE ----------
	
}
