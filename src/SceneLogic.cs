/*
 * Locks the camera onto the hero at start. Its methods load the role-selection or home-land level,
 * push the game lobby UI, or pop the current UI.
 */
using UnityEngine;


public class SceneLogic : MonoBehaviour
{
    public string backGroundMusic;
    public LolCameraController  camera;
    public Transform hero;
	void Awake()
	{
	}
	// Use this for initialization
	void Start () 
    {
        if(AudioManager.Instance != null)
        {
        }
       // Without an assigned hero the camera is left unlocked.
       if(hero == null)
       {
           return;
       }
        camera.LockTarget(hero);
	}

    /// <summary>
    /// 返回到角色选择界面
    /// </summary>
    public void ReturnChooseRole()
    {
        Application.LoadLevel("SelectAvatar");      
    }

    public void EnterGameLobby()
    {
        UIManager.Instance.push("gameLobby", "Prefabs/ModulePrefabs/GameLobbyModule/ChoseMode");
    }

    public void EnterHomeLand()
    {
        Application.LoadLevel("HomeLand");
    }

    public void ReturnLastScene()
    {
        UIManager.Instance.pop();
    }

}
