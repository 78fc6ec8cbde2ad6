/*
 * Spawns the player hero in the home land scene once its asset bundle has loaded, and offers
 * button actions that leave for the lobby, the shop, the home land level or the main city.
 */
using UnityEngine;
using torvatra;

public class HomeLandManager : MonoBehaviour 
{


    private GameObject player;
    public Vector3 heroPos;
	void Start ()
    {
        // Set before the load starts, so the hero is placed at (0, 3, 6) unless heroPos changes
        // before the callback.
        heroPos = new Vector3(0, 3, 6);
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("Hero_Player","Roles"),new LoadRequest.DownCompleteDelegate(CreatHero));
	}

    void CreatHero(LoadParam param)
    {
        GameObject obj = param.assetbundle.LoadAsset("Hero_Player") as GameObject;
        player = GameObject.Instantiate(obj) as GameObject;
        player.transform.position = heroPos;
        player.transform.rotation = Quaternion.identity;
        player.name = "HeroPlayer";
        player.tag = "Player";

        // Each component's DmStart runs right after it is added, before Role and UID are assigned.
        PlayerUnit unit = player.AddComponent<PlayerUnit>();
        unit.DmStart();
        MoveController Move = player.AddComponent<MoveController>();
        Move.DmStart();
        unit.Role = RolePlay.player;
        unit.UID = DmRuntimeData.Instance.GetActorUID();
    }


    public void showChooseMode()
    {
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Lobby, new object[] { EnterLobbyType.EnterType_None });
    }

    public void showShop()
    {
        string path = "Prefabs/ModulePrefabs/ShopModule/shopUI";
        AssetLoader.Instance.push("shop", path, null);
    }

    public void showHomeLand()
    {
        AssetLoader.Instance.LoadLevel("HomeLand");
    }

	public void ReturnMainCity()
	{
		UIManager.Instance.pop();
		// The bool is boxed as the single entry of the params array.
		GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_MainCity,true);
	}
}
