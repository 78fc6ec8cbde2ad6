/*
 * Spawns the local player's hero when the component starts and ticks its PlayerUnit every frame.
 * CreatHero loads the actor model, equips it, parents it under ActorRoot, and adds the unit,
 * movement and disabled navigation components. It then fills the unit's identity from
 * DmRuntimeData and fires event 1200 with the unit. When channelID is 14, it also passes the
 * actor's basic data to the current Android activity.
 */
using UnityEngine;
using ValnoZa;
using torvatra;
using rallavio;

public class MainCityManager : MonoBehaviour
{
    GameObject hero;

    PlayerUnit playerUnit;

    public Transform ActorRoot;
    /// <summary>
    /// Spawn point, set in Start before CreatHero reads it: (0, 3, 6).
    /// </summary>
    Vector3 heroPos;

    void Start()
    {
        heroPos = new Vector3(0, 3, 6);
        CreatHero();
    }

    void CreatHero()
    {
        // The path comes from the actor model held in DmRuntimeData; if the load fails or the
        // asset is not a GameObject, the as-cast leaves tempObj null.
        GameObject tempObj = Resources.Load(ModelName.GetResourceUrl(DmRuntimeData.Instance.GetActorModel())) as GameObject;
        hero = (GameObject)Object.Instantiate(tempObj);
        hero.transform.position = heroPos;
        hero.transform.rotation = Quaternion.identity;
        hero.GetComponent<Suit>().Equip();//装备外形
        hero.transform.parent = ActorRoot;
        hero.name = "HeroPlayer";
        hero.tag = "Player";
        // DmStart runs before Role, UID and playerName are set below; CreateName is called only
        // after playerName is filled.
        playerUnit = hero.AddComponent<PlayerUnit>();
        playerUnit.DmStart();
        hero.AddComponent<MoveController>().DmStart();
        hero.GetComponent<MoveController>().moveSpeed = 2.5f;
        // The agent is added and then disabled, so it does not move the transform until something
        // enables it.
        hero.AddComponent<UnityEngine.NavMeshAgent>();
        hero.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;

        playerUnit.Role = RolePlay.player;
        playerUnit.UID = DmRuntimeData.Instance.GetActorUID();
        playerUnit.playerName = DmRuntimeData.Instance.GetActorName();
        playerUnit.CreateName(1, false);
        // Listeners for event 1200 receive the PlayerUnit after its identity fields are set.
        GameEvent heroCreat = new GameEvent(1200, playerUnit);
        EventMgr.Instance.TriggerEvent(heroCreat);

        // This runs only when channelID equals 14. It calls a method on the current Android
        // activity with uid, nickname, level, server id, server name and creation time;
        // AndroidJavaClass works only in an Android player.
        if(OtherManager.Instance.channelID==14)
        {
            AndroidJavaClass jcjName = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject aioJ = jcjName.GetStatic<AndroidJavaObject>("currentActivity");
            aioJ.Call("ucSdkSubmitExtendData", 
                DmRuntimeData.Instance.getActorBasicData().uid.ToString(), 
                DmRuntimeData.Instance.getActorBasicData().nickName, 
                DmRuntimeData.Instance.getActorBasicData().level.ToString(), 
                ServerManager.Instance.getServerID().ToString(), 
                OtherManager.Instance.serverName,
                DmRuntimeData.Instance.getActorBasicData().createTime);
        }
    }

    public void Update()
    {
        // A Unity object's bool test is false before CreatHero assigns the unit and after it is
        // destroyed, so EntityUpdate runs only on a live unit.
        if (playerUnit)
        {
            playerUnit.EntityUpdate();
        }
    }
}
