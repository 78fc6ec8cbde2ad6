/*
 * Drives the client side of a cat-and-mouse match. It builds objects for the local hero, remote
 * players and AI players, sends the hero's move and jump events, and applies server sub-packets
 * for other players' creation, movement, revival, jumps, catches, detection and disguise changes.
 * Create must run before Instance returns anything. Init then hooks the hero events,
 * SetupNetListen registers each sub-command with GameCarbonState, and StartGame ties UpdateGame to
 * the frame timer until EndGame removes it and tears down the match UI. Every created player is
 * stored in carbonData keyed by uid, and the packet handlers look players up there.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using System.Collections.Generic;
using Foundation;
using torvatra;
using ZyGames.Framework.Common.Serialization;

public class GameCarbonManager : ISubPacketReceiver
{
    public List<Vector3> revivePoint = new List<Vector3>();
    /// <summary>
    /// Last transform handed out by ActorRoot; the getter searches the scene on every call instead
    /// of returning this cached value.
    /// </summary>
    private Transform m_actorRoot;
    /// <summary>
    /// Skill panel of the local hero. It is loaded the first time a self player is created, and
    /// EndGame destroys and clears it so the next self player loads a new one.
    /// </summary>
    public SkillUI _skillUI;

    #region 单例
    private static GameCarbonManager _instance = null;
    public static GameCarbonManager Instance
    {
        get
        {
            // Stays null until Create has run; unlike CombineManager, this getter does not create
            // the instance.
            return _instance;
        }
    }
    public static void Create()
    {
        if (_instance == null)
        {
            _instance = new GameCarbonManager();
        }
    }
    #endregion

    // 地图中，ActorRoot用于挂载所有角色的GameObject对象
    public Transform ActorRoot
    {
        get
        {
            // The root is looked up by name on each access. If none exists, an empty object named
            // ActorRoot is made, so later calls find that one and every player ends up under a
            // single root.
            GameObject root = GameObject.Find("ActorRoot");
            if (root != null)
            {
                m_actorRoot = root.transform;
                return m_actorRoot;
            }

            root = new GameObject();
            root.name = "ActorRoot";
            m_actorRoot = root.transform;
            return m_actorRoot;
        }
    }

    public int GetRoomID()
    {
        // Room and scene ids come from the live carbonData and are copied into each arrest
        // broadcast sent below.
        return GameCarbonState.Instance.carbonData.roomID;
    }

    public ulong GetSceneID()
    {
        return GameCarbonState.Instance.carbonData.sceneID;
    }

    /// <summary>
    /// 副本初始化
    /// </summary>
    public void Init()
    {
        //监听移动事件
        ValnoZa.EventMgr.Instance.AddListener((int)CareerEventId.HEROMOVE, this, SendPlayerMoveMsg);
        ValnoZa.EventMgr.Instance.AddListener((int)CareerEventId.HEROJUMP, this, SendPlayerJumpMsg);
    }
    /// <summary>
    /// 副本开始
    /// </summary>
    public void StartGame()
    {
        GameCarbonState.Instance.carbonData.StartGame();
        // UpdateGame is registered as a per-frame handler; EndGame removes it by the same method
        // reference.
        Facade.g_timer.AddUpdateHandler(UpdateGame);
    }

    public bool UpdateGame(float deltaTime)
    {
        GameCarbonState.Instance.carbonData.UpdateGame();
        // The return value is given back to Facade.g_timer; this handler returns false on every
        // call.
        return false;
    }
    /// <summary>
    /// 副本结束
    /// </summary>
    public void EndGame()
    {
        Facade.g_timer.RemoveUpdateHandler(UpdateGame);
        MoveJoystickController.Instance.EnableMoveJoystick(false);

        if (_skillUI)
        {
            AssetLoader.Instance.DestroyUI(_skillUI.gameObject);
            _skillUI = null;
        }
        // Find by full hierarchy path. If the minimap object is absent, GetComponent is called on
        // null and throws, and the skill item cleanup below does not run.
        GameObject.Find("Canvas_map/Smallmap/map").GetComponent<MiNiMap>().ChangeMode(0);

        SkillItemUIControl.Instance.DestroySkillItemView();
        //将丢到场景中的道具都清除
        GameObject.Find("SkillItemManager").GetComponent<SkillItemManager>().ThrowHide();
    }

    public void SetupNetListen()
    {
        // The singleton is passed as the receiver for all eight sub-commands, which all arrive at
        // onPacketArrived and are told apart by cmd.
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_MOVE, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_REVIVE, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_JUMP, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_CATCH_MOUSE, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_CAT_DETECT, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_BEEN_CATCH, Instance);
        GameCarbonState.Instance.addPacketReceiver((int)ClientSubCmd_Carbon.CMD_CARBON_MOUSE_CHANGE, Instance);
    }

    /// <summary>
    /// One branch per registered sub-command. Each branch deserializes its own message type from
    /// the raw bytes before reading fields.
    /// </summary>
    public void onPacketArrived(int cmd, byte[] pkg)
    {
        if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_CREATE_PLAYER)
        {
            Carbon_CreatePlayer pkgData = ProtoBufUtils.Deserialize<Carbon_CreatePlayer>(pkg);

            // The local actor's own create broadcast is ignored, so players built from this packet
            // always have isSelf set to false.
            if (pkgData.player.uid == DmRuntimeData.Instance.GetActorUID())
            {
                return;
            }

            Vector3 pos = new Vector3(pkgData.player.pos.x, pkgData.player.pos.y, pkgData.player.pos.z);

            CreatePlayerParam param = new CreatePlayerParam();
            param.uid = pkgData.player.uid;
            param.name = pkgData.player.name;
            param.pos = pos;
            param.rotationY = pkgData.player.rotate;
            param.isSelf = false;
            param.type = pkgData.player.teamType;
            param.model = pkgData.player.model;
            param.facade = pkgData.player.facade;

            if (pkgData.player.equipList != null)
            {
                param.equipList = pkgData.player.equipList.ToArray();
            }
            else
            {
                param.equipList = new int[4];
            }
            CreatePlayer(param);
            // Runs the staggered reveal for every cat in catPlayer, not just for the player
            // created by this packet.
            CatBirthTimeEffect();
        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_MOVE)
        {
            Carbon_PlayerMove pkgData = ProtoBufUtils.Deserialize<Carbon_PlayerMove>(pkg);

            if (pkgData.uid == DmRuntimeData.Instance.GetActorUID())
            {
                return;
            }

            PlayerUnit player = GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uid);
            // A move for a uid not yet created is dropped, with no buffering.
            if (player != null)
            {
                MoveControllerOther controller = player.GetComponent<MoveControllerOther>();
                // The controller gets the reported position on every packet. The direct snap below
                // is added only when the velocity is exactly zero.
                controller.UpdatePlayerPosition(new Vector3(pkgData.position.x, pkgData.position.y, pkgData.position.z));

                Vector3 velocity = new Vector3(pkgData.velocity.x, pkgData.velocity.y, pkgData.velocity.z);
                if (velocity == Vector3.zero)
                {
                    //如果传过来的是一个0向量，直接设备为最新的位置
                    controller.transform.position = new Vector3(pkgData.position.x, pkgData.position.y, pkgData.position.z);
                }
                // Applied even when zero, so a stopped remote player also has its move direction
                // cleared.
                controller.SetMoveDirection(velocity);
            }
        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_REVIVE)
        {
            Carbon_PlayerRevive pkgData = ProtoBufUtils.Deserialize<Carbon_PlayerRevive>(pkg);
            // Revival is applied only to other players. The body is moved to the server position
            // before RebirthAppear runs.
            if (pkgData.uid != DmRuntimeData.Instance.GetActorUID())
            {
                PlayerUnit player = GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uid);
                if (player != null)
                {
                    player.transform.position = new Vector3(pkgData.position.x, pkgData.position.y, pkgData.position.z);
                    player.GetUnitComponent<HideComponent>().RebirthAppear();
                }
            }
        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_JUMP)
        {
            Carbon_PlayerJump pkgData = ProtoBufUtils.Deserialize<Carbon_PlayerJump>(pkg);
            if (pkgData.uid == DmRuntimeData.Instance.GetActorUID())
            {
                return;
            }

            PlayerUnit other;
            // The assignment is the condition: PlayerUnit converts to bool through Unity's object
            // check, so a null lookup skips the jump.
            if (other = GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uid))
            {
                MoveControllerOther controller = other.GetComponent<MoveControllerOther>();
                controller.Jump();
            }
        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_CATCH_MOUSE)
        {
            Carbon_CatchMouse pkgData = ProtoBufUtils.Deserialize<Carbon_CatchMouse>(pkg);
            PlayerUnit cat;
            if (cat = GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uidCat))
            {
                // The catch action is played only for a human cat that is not the local actor. An
                // AI cat found here is not animated, but the mouse handling below still runs.
                if (cat.Role == RolePlay.cat && pkgData.uidCat != DmRuntimeData.Instance.GetActorUID())
                {
                    cat.GetUnitComponent<CatchComponent>().Catch();

                }
                PlayerUnit mouse;
                if (mouse = GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uidMouse))
                {
                    if (mouse.Role == RolePlay.mouse)
                    {
                        // A human mouse reacts only on its own client, while an AI mouse reacts on
                        // every client that receives the packet.
                        if (mouse.UID == DmRuntimeData.Instance.GetActorUID())
                        {
                            mouse.GetUnitComponent<HideComponent>().BeenCatching(cat);
                        }
                    }
                    else if (mouse.Role == RolePlay.AI_Mouse)
                    {
                        mouse.GetUnitComponent<HideComponent>().BeenCatching(cat);
                    }
                }
            }

        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_CAT_DETECT)
        {
            Carbon_CatDetect pkgData = ProtoBufUtils.Deserialize<Carbon_CatDetect>(pkg);
            // The local cat's own detect packet is skipped; other cats show the detection effect.
            if (pkgData.uidCat != DmRuntimeData.Instance.GetActorUID())
            {
                PlayerUnit cat;
                if (cat = GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uidCat))
                {
                    cat.GetUnitComponent<CatchComponent>().LoadDetectEffect();
                }
            }
        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_BEEN_CATCH)
        {
            Carbon_BeenCatch pkgData = ProtoBufUtils.Deserialize<Carbon_BeenCatch>(pkg);
            PlayerUnit cat;
            // TryGetValue leaves cat or mouse null for an unknown uid. The bool checks below then
            // skip them, and CatchResult may receive a null mouse.
            GameCarbonState.Instance.carbonData.allPlayer.TryGetValue(pkgData.uidCat, out cat);
            PlayerUnit mouse;
            GameCarbonState.Instance.carbonData.allPlayer.TryGetValue(pkgData.uidMouse, out mouse);
            if (cat)
            {
                cat.GetUnitComponent<CatchComponent>().CatchResult(pkgData.isCatched, mouse);
            }
            if (pkgData.isCatched)
            {
                // The mouse's state in GameCarbonState is updated before BeenCatched runs, and
                // both need the mouse to be known locally.
                if (mouse)
                {
                    GameCarbonState.Instance.setMousePlayerState(mouse.UID);
                    mouse.GetUnitComponent<HideComponent>().BeenCatched(cat);
                }
                //分数变更消息
                if (pkgData.uidCat == DmRuntimeData.Instance.GetActorUID())
                {
                    BroadcastUpdateArrest pkg1 = new BroadcastUpdateArrest();
                    pkg1.RoomID = GetRoomID();
                    pkg1.SceneID = GetSceneID();
                    pkg1.uidActor = pkgData.uidCat;
                    pkg1.uidArrested = pkgData.uidMouse;
                    NetEngine.Instance.SendMsg<BroadcastUpdateArrest>((int)ClientCmd.CMD_BRD_UPDATE_ARREST, pkg1);

                    TorvatraScoreManager.Instance.PlayCatchScoreEffect(40, GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uidCat).transform.position + new Vector3(0, 1, 0));
                }
                else if (GameCarbonState.Instance.carbonData.myTeamType == FuBenTeamType.FuBenTeamType_Mouse)
                {
                    foreach (PlayerUnit player in GameCarbonState.Instance.carbonData.catPlayer)
                    {
                        if (pkgData.uidCat == player.UID && player.Role == RolePlay.AI_Cat)
                        {
                            BroadcastUpdateArrest pkg1 = new BroadcastUpdateArrest();
                            pkg1.RoomID = GetRoomID();
                            pkg1.SceneID = GetSceneID();
                            pkg1.uidActor = pkgData.uidCat;
                            pkg1.uidArrested = pkgData.uidMouse;
                            NetEngine.Instance.SendMsg<BroadcastUpdateArrest>((int)ClientCmd.CMD_BRD_UPDATE_ARREST, pkg1);

                            TorvatraScoreManager.Instance.PlayCatchScoreEffect(-40, GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uidMouse).transform.position + new Vector3(0, 1, 0));
                        }
                    }
                }
                else if (GameCarbonState.Instance.carbonData.myTeamType == FuBenTeamType.FuBenTeamType_Cat)
                {
                    foreach (PlayerUnit player in GameCarbonState.Instance.carbonData.catPlayer)
                    {
                        if (pkgData.uidCat == player.UID && player.Role == RolePlay.AI_Cat)
                        {
                            BroadcastUpdateArrest pkg1 = new BroadcastUpdateArrest();
                            pkg1.RoomID = GetRoomID();
                            pkg1.SceneID = GetSceneID();
                            pkg1.uidActor = pkgData.uidCat;
                            pkg1.uidArrested = pkgData.uidMouse;
                            NetEngine.Instance.SendMsg<BroadcastUpdateArrest>((int)ClientCmd.CMD_BRD_UPDATE_ARREST, pkg1);

                            TorvatraScoreManager.Instance.PlayCatchScoreEffect(40, GameCarbonState.Instance.carbonData.FindPlayer(pkgData.uidCat).transform.position + new Vector3(0, 1, 0));
                        }
                    }
                }
            }

        }
        else if (cmd == (int)ClientSubCmd_Carbon.CMD_CARBON_MOUSE_CHANGE)
        {
            Carbon_MouseChange pkgData = ProtoBufUtils.Deserialize<Carbon_MouseChange>(pkg);
            // An unknown uid is ignored. The indexer below runs only after ContainsKey succeeds,
            // so it cannot throw for a missing key.
            if (GameCarbonState.Instance.carbonData.allPlayer.ContainsKey(pkgData.uidMouse))
            {
                PlayerUnit player;
                player = GameCarbonState.Instance.carbonData.allPlayer[pkgData.uidMouse];
                // When changing to a disguise, other players take changeID and the local actor is
                // skipped. Changing back applies to everyone, AI mice through MouseAI and all
                // others through HideComponent.
                if (pkgData.isChangeTo)
                {
                    if (pkgData.uidMouse != DmRuntimeData.Instance.GetActorUID())
                    {
                        player.GetUnitComponent<HideComponent>().OtherChange(pkgData.changeID);
                    }
                }
                else
                {
                    if (player.Role == RolePlay.AI_Mouse)
                    {
                        player.GetUnitComponent<MouseAI>().ChangeBack(null);
                    }
                    else
                    {
                        player.GetUnitComponent<HideComponent>().ChangeBack();
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tags the object, sets the role from isAI, and adds the CatchComponent that the catch and
    /// detect handlers later fetch with GetUnitComponent.
    /// </summary>
    public void CreateCat(GameObject cat, bool isAI = false)
    {
        cat.tag = "Cat";
        PlayerUnit pu = cat.GetComponent<PlayerUnit>();
        if (isAI)
        {
            pu.Role = RolePlay.AI_Cat;
        }
        else
        {
            pu.Role = RolePlay.cat;
        }
        pu.CreateName(0,false);
        pu.AddComponent(new CatchComponent());
    }
    /// <summary>
    /// Copies the player's first child and nests the copy under the view's modelMesh at half scale,
    /// 0.2 units along the local x axis. The local position is set last, so it overrides any shift
    /// caused by the LookAt call.
    /// </summary>
    public void createAnimal(PlayerUnit player)
    {
        GameObject animal = GameObject.Instantiate((player.transform.GetChild(0)).gameObject);
        animal.transform.SetParent(((CreatureView)player.getGameView()).modelMesh.transform);
        animal.transform.rotation = player.transform.rotation;
        animal.transform.LookAt(player.transform.localPosition);
        animal.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        animal.transform.localPosition = new Vector3(0.2f, 0f, 0);
    }

    /// <summary>
    /// Mirrors CreateCat for mice and adds the HideComponent used by the revive, catch and disguise
    /// handlers.
    /// </summary>
    public void CreateMouse(GameObject mouse, bool isAI = false)
    {
        mouse.tag = "Mouse";
        PlayerUnit pu = mouse.GetComponent<PlayerUnit>();
        if (isAI)
        {
            pu.Role = RolePlay.AI_Mouse;
        }
        else
        {
            pu.Role = RolePlay.mouse;
        }
        pu.CreateName(0,false);
        pu.AddComponent(new HideComponent());
    }

    //创建AI玩家：根据关卡难度创建猫或者老鼠
    public void CreateAIPlayer(CreatePlayerParam param)
    {
        CreatePlayerParam param1 = param;

        Vector3 rotateEuler = new Vector3(0, param1.rotationY, 0);

        GameObject linkObj = Resources.Load(ModelName.GetResourceUrl(param1.model)) as GameObject;

        GameObject otherplayer = GameObject.Instantiate(linkObj) as GameObject;
        otherplayer.transform.position = param1.pos;
        // (0, rotationY, 0) is applied as Euler angles, so the player turns to the given yaw.
        otherplayer.transform.rotation = Quaternion.Euler(rotateEuler);
        otherplayer.transform.parent = ActorRoot;
        otherplayer.GetComponent<Suit>().Equip(param1.equipList);
        PlayerUnit playerunit = otherplayer.AddComponent<PlayerUnit>();
        playerunit.DmStart();
        playerunit.UID = param1.uid;
        playerunit.playerName = param1.name;
        if (param1.type == FuBenTeamType.FuBenTeamType_Cat)
        {
            CreateCat(otherplayer, true);
            // Example: on Hard difficulty a cat gets level id 10004; the mouse branch gets 20004.
            uint aiLevelID = GetDummyLevelID(ChoseDiff.GetLevel(), param1.type);
            playerunit.AddComponent(new CatAI(aiLevelID));
            otherplayer.name = "OtherPlayercat";

            //添加假猫出生特效
            CatBirth(otherplayer);

        }
        else
        {
            CreateMouse(otherplayer, true);
            uint aiLevelID = GetDummyLevelID(ChoseDiff.GetLevel(), param1.type);
            playerunit.AddComponent(new MouseAI(aiLevelID));
            otherplayer.name = "OtherPlayermouse";
        }

        otherplayer.AddComponent<MoveControllerAI>().DmStart();
        otherplayer.AddComponent<PlayerRoundData>().DmStart();
        otherplayer.AddComponent<BuffControl>();

        // Registration is the last step, so lookups by uid find the player only once all
        // components are attached.
        GameCarbonState.Instance.carbonData.AddPlayer(param1.uid, playerunit);
    }

    /// <summary>
    /// Cat ids fall in the 1000x range and every other team type in the 2000x range. Common, Hard
    /// and Hell end in 2, 4 and 6, and any other level ends in 1.
    /// </summary>
    private uint GetDummyLevelID(TorvatraFuBenLevel dfbl, FuBenTeamType type)
    {
        uint aiLevelID;
        switch (dfbl)
        {
            case TorvatraFuBenLevel.TorvatraFuBenLevel_Common:
                aiLevelID = ((type == FuBenTeamType.FuBenTeamType_Cat) ? (uint)10002 : (uint)20002);
                break;
            case TorvatraFuBenLevel.TorvatraFuBenLevel_Hard:
                aiLevelID = ((type == FuBenTeamType.FuBenTeamType_Cat) ? (uint)10004 : (uint)20004);
                break;
            case TorvatraFuBenLevel.TorvatraFuBenLevel_Hell:
                aiLevelID = ((type == FuBenTeamType.FuBenTeamType_Cat) ? (uint)10006 : (uint)20006);
                break;
            default:
                aiLevelID = ((type == FuBenTeamType.FuBenTeamType_Cat) ? (uint)10001 : (uint)20001);
                break;
        }

        return aiLevelID;
    }

    //副本玩家的创建：自己，队友或对手
    public void CreatePlayer(CreatePlayerParam param)
    {
        CreatePlayerParam param1 = param;

        Vector3 rotateEuler = new Vector3(0, param1.rotationY, 0);

        // If the model path names no prefab, Resources.Load gives null and Instantiate throws, so
        // param.model must name a loadable resource.
        GameObject linkObj = Resources.Load(ModelName.GetResourceUrl(param1.model)) as GameObject;

        GameObject otherplayer = GameObject.Instantiate(linkObj) as GameObject;
        otherplayer.transform.position = param1.pos;
        otherplayer.transform.rotation = Quaternion.Euler(rotateEuler);
        otherplayer.transform.parent = ActorRoot;
        otherplayer.GetComponent<Suit>().Equip(param1.equipList);
        PlayerUnit playerunit = otherplayer.AddComponent<PlayerUnit>();
        playerunit.DmStart();
        playerunit.UID = param1.uid;
        playerunit.playerName = param1.name;
        if (param1.type == FuBenTeamType.FuBenTeamType_Cat)
        {
            CreateCat(otherplayer);
        }
        else
        {
            CreateMouse(otherplayer);
        }

        //自己
        if (param1.isSelf)
        {
            otherplayer.name = "HeroPlayer";

            // DmStart is called right after AddComponent, so the controller is set up before
            // moveSpeed is written below.
            otherplayer.AddComponent<MoveController>().DmStart();

            if (param1.type == FuBenTeamType.FuBenTeamType_Cat)
            {
                otherplayer.GetComponent<MoveController>().moveSpeed = OtherManager.Instance.normalSpeed;
            }
            else
            {
                otherplayer.GetComponent<MoveController>().moveSpeed = OtherManager.Instance.normalSpeed;
            }

            // Reuses an existing skill panel, so only the first self player after EndGame loads
            // the prefab.
            if (_skillUI == null)
            {
                GameObject skillgo = AssetLoader.Instance.loadPrefab("Prefabs/ModulePrefabs/TORVATRAGameScene/Skill", GlobalVar.center);
                _skillUI = skillgo.GetComponent<SkillUI>();
            }

            // The panel is bound to this player each time a self player is created, whether it was
            // just loaded or reused.
            _skillUI.SetPlayer(playerunit);

            //发送摇杆信息
            ValnoZa.EventMgr.Instance.TriggerEvent(new ValnoZa.GameEvent((int)CareerEventId.HEROCREATE, playerunit));

            // This flag is one of the conditions GameRound.CheckCarbonInitFinished waits for
            // before reporting initialization finished.
            OtherManager.Instance.isCreateMyself = true;
        }
        //其他玩家
        else
        {
            otherplayer.name = "OtherPlayer";

            otherplayer.AddComponent<MoveControllerOther>().DmStart();

            //添加假猫出生特效
            if (param1.type == FuBenTeamType.FuBenTeamType_Cat)
            {
                // CatBirth adds a NavMeshAgent to remote cats. The check below then disables it,
                // leaving position to MoveControllerOther and move packets.
                CatBirth(otherplayer);
            }

            if (otherplayer.GetComponent<NavMeshAgent>() != null)
            {
                otherplayer.GetComponent<NavMeshAgent>().enabled = false;
            }

        }

        otherplayer.AddComponent<PlayerRoundData>().DmStart();
        otherplayer.AddComponent<BuffControl>();

        // Keyed by uid; FindPlayer and allPlayer lookups in the packet handlers depend on this
        // entry.
        GameCarbonState.Instance.carbonData.AddPlayer(param1.uid, playerunit);
    }

    public void LoadEffect(GameObject obj)
    {
        // The effect is not parented, so it stays at the object's spawn pose even if the object
        // moves afterwards.
        GameObject effect = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_birth")) as GameObject;
        effect.transform.position = obj.transform.position;
        //获取假猫的朝向
        effect.transform.rotation = obj.transform.rotation;
    }

    public void CatBirth(GameObject catobj)
    {
        //自己出生时，假猫的位置
        float minposx = 0;
        float minposz = 0;
        catobj.transform.position = new Vector3(catobj.transform.position.x + minposx, catobj.transform.position.y, catobj.transform.position.z + minposz);
        catobj.AddComponent<NavMeshAgent>();
    }

    private class CoroutineHost : MonoBehaviour { }

    public void CatBirthTimeEffect()
    {
        //此方法创建计时器然后获取猫进行出生的一系列操作
        for (int i = 0; i < GameCarbonState.Instance.carbonData.catPlayer.Count; i++)
        {
            // Each cat gets its own host object, and index i delays cat i by i seconds. For
            // example, the third cat (i = 2) appears two seconds after the call.
            GameObject timeobj = new GameObject();
            // An empty MonoBehaviour subclass is added as a component to get a coroutine host. That host is
            // destroyed when the coroutine ends.
            timeobj.AddComponent<CoroutineHost>();
            if (GameCarbonState.Instance.carbonData.catPlayer[i])
            {
                timeobj.GetComponent<CoroutineHost>().StartCoroutine(CatBirthTime(timeobj, GameCarbonState.Instance.carbonData.catPlayer[i].gameObject, i));
            }
        }
    }

    IEnumerator CatBirthTime(GameObject timeobj, GameObject catobj, int index)
    {
        yield return new WaitForSeconds(1f * index);
        // Activating the cat and its name label shows a cat that was inactive until its delay
        // passed.
        catobj.SetActive(true);
        catobj.GetComponent<PlayerUnit>().nameObj.SetActive(true);
        // Destroy takes effect at the end of the frame, so LoadEffect below still runs on this
        // pass.
        GameObject.Destroy(timeobj);
        LoadEffect(catobj);
    }

    public void SendPlayerMoveMsg(ValnoZa.IEvent e)
    {
        // The sender must be the hero's MoveController and the event data a boxed Vector3
        // velocity. Otherwise sender is null or the cast throws.
        MoveController sender = e.GetSender() as MoveController;

        //移动消息
        Carbon_PlayerMove moveMsg = new Carbon_PlayerMove();
        // The uid comes from carbonData.uidMySelf, not from the sender object, so only the local
        // hero's moves are expected here.
        moveMsg.uid = GameCarbonState.Instance.carbonData.uidMySelf;
        pbVector3 position = new pbVector3();
        Vector3 pos = sender.transform.position;
        position.x = pos.x;
        position.y = pos.y;
        position.z = pos.z;
        moveMsg.position = position;

        Vector3 velocity = (Vector3)e.GetData();
        pbVector3 v = new pbVector3();
        v.x = velocity.x;
        v.y = velocity.y;
        v.z = velocity.z;
        moveMsg.velocity = v;

        //发送坐标信息
        GameCarbonState.Instance.SendSubMsg((int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_MOVE, moveMsg);
    }

    public void SendPlayerJumpMsg(ValnoZa.IEvent e)
    {
        Carbon_PlayerJump moveMsg = new Carbon_PlayerJump();
        // A jump carries only the uid. Receivers call Jump on their copy of this player, with no
        // position attached.
        moveMsg.uid = GameCarbonState.Instance.carbonData.uidMySelf;

        GameCarbonState.Instance.SendSubMsg((int)ClientSubCmd_Carbon.CMD_CARBON_PLAYER_JUMP, moveMsg);
    }
}
