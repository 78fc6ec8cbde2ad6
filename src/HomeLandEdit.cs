/*
 * Runs the home-land editing screen. It builds a grid of occupied cells, recreates or re-marks the
 * placed buildings, and lets the player drag a building over the ground, snap it to grid cells and
 * commit it with add, move or remove requests to the server. Start sets up the grid, loads the
 * buildings, registers the network receivers and the money listener, and fills the bag and friend
 * lists; Update then handles picking, following and dropping each frame while edit mode is on.
 * Shared state ties these steps together: currentEdit is the building in hand, isMove says whether
 * it follows the pointer, isChoose says whether it was picked from the scene, and mapindex records
 * the occupied cells. Server responses arrive through onPacketArrived, which gives the last edited
 * object its server uid as a name and rebuilds the bag list.
 */
using ValnoZa;
using System.Collections;
using System.Collections.Generic;
using rallavio;
using torvatra;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HomeLandEdit : MonoBehaviour, IPacketReceiver {
    /// <summary>
    /// Loading overlay that init creates and SceneLoad destroys once the scene prefab is
    /// instantiated.
    /// </summary>
    private GameObject transScene;
    public Text admireText;

    /// <summary>
    /// Building currently in hand, or null when nothing is being edited. Update picks a building
    /// while this is null and moves or drops it while it is set.
    /// </summary>
    public GameObject currentEdit;
    //临时房子
    private GameObject objtemp1;
    /// <summary>
    /// Occupancy grid of mapdistnce by mapdistnce cells (280 / 5 = 56), 0 for free and 1 for
    /// occupied. A world coordinate maps to cell (int)x / 5 + 28, so x = 12.7 gives 12 / 5 + 28 =
    /// 30, and x = -12.7 gives -12 / 5 + 28 = 26 because integer division truncates toward zero. A
    /// building covers indices from cell - enableDistance to cell + enableDistance - 1 on each
    /// axis, which is a 2 by 2 block when enableDistance is 1.
    /// </summary>
    private int[][] mapindex;

    //地图块数
    private int mapdistnce;

    //该建筑是否来自于背包
    private bool isChoose = false;

    //建筑物建筑高度记录
    private float currentPointY;

    /// <summary>
    /// Parent of the bag icons; BuildingItem is a template child that RefreshBagList keeps and
    /// clones.
    /// </summary>
    public GameObject BuildingList;

    //建筑物克隆体
    public GameObject BuildingItem;

    /// <summary>
    /// Holds the Scene000 component whose ShowList Update calls after the bag list is rebuilt.
    /// </summary>
    public GameObject shopBtn;

    /// <summary>
    /// UI container that Update watches to decide when to rebuild the bag list; Start overwrites
    /// the inspector value with a scene lookup.
    /// </summary>
    public GameObject centerObj;

    /// <summary>
    /// Latch set once centerObj has a child, so the bag list is rebuilt when that panel closes or
    /// is replaced by one other than the mall.
    /// </summary>
    private bool isRefreshItem;

    /// <summary>
    /// Used with mGraphicRaycaster by CheckGuiRaycastObjects to tell whether the pointer is over
    /// UI.
    /// </summary>
    public EventSystem mEventSystem;
    public GraphicRaycaster mGraphicRaycaster;

    //显示钱
    public Text gold;
    public Text diamond;

    /// <summary>
    /// Label with the name and sell price of a building picked from the scene; SetItemInfo fills it
    /// and HideItemInfo hides it.
    /// </summary>
    public Text itemInfo;

    /// <summary>
    /// Edit mode flag; while it is false Update stops right after the bag refresh check.
    /// </summary>
    private bool isEdit = false;
    //开始编辑后 需要显示的 UI
    public List<GameObject> editlist;
    /// <summary>
    /// EnterCouldEdit and EnterNotEdit swap EditBtn and NoEditBtn so only one of them shows.
    /// </summary>
    public GameObject EditBtn;
    public GameObject NoEditBtn;

    public GameObject map1;
    public GameObject map2;
    public GameObject friendView;
    public GameObject FriendList;
    public GameObject FriendItem;

    public GameObject controlView;

    public GameObject homeUI;

    /// <summary>
    /// True while currentEdit follows the pointer; cleared when a drop is accepted, committed or
    /// cancelled.
    /// </summary>
    private bool isMove = false;

    private Color C_Green = new Color(0, 255, 0, 0.7f);
    private Color C_RED = new Color(255, 0, 0, 0.7f);

    /// <summary>
    /// ChangeShape puts greenMaterial on the "Cube" frame child when the spot is free and
    /// redMaterial otherwise.
    /// </summary>
    public Material greenMaterial;
    public Material redMaterial;
    //建筑物建筑占地距离
    private int enableDistance = 1;

    //单位地图大小
    private int mapsingaldistance = 5;

    /// <summary>
    /// Set by Update's raycasts: false when the pointer ray hits layer 0 and true when it hits the
    /// layer 17 ground. MoveAreaisEnable rejects every spot while it is false.
    /// </summary>
    private bool isMoveRight = true;

    /// <summary>
    /// Dispatches the responses for building add, remove and move and for friend visits; any other
    /// command falls through the switch.
    /// </summary>
    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            //增加建筑物回包			
            case ClientCmd.CMD_RES_HOME_ADDBUILDING:
                {
                    ResHomeAddBuilding value = packet.readPBBody<ResHomeAddBuilding>();
                    if (value.iRet == ResHomeAddBuilding.enRetCode.enRetCode_Succ)
                    {
                        ClientObjectData obj = value.buildingObject;
                        // NewBuildDown set lastEdit before sending the add request. Until now the
                        // new object was named by its bag item ID; it now takes the server object
                        // uid, and later move and remove requests parse that name as the uid.
                        NewHomeLandManager.Instance.lastEdit.name = obj.uidObject.ToString();
                        //显示新加的建筑物到背包里
                        RefreshBagList();
                    }
                }
                break;
            //移除建筑物回包
            case ClientCmd.CMD_RES_HOME_REMOVEBUILDING:
                {
                    ResHomeRemoveBuilding value = packet.readPBBody<ResHomeRemoveBuilding>();
                    if (value.iRet == ResHomeRemoveBuilding.enRetCode.enRetCode_Succ)
                    {
                        ulong uidobj = value.UidObject;
                        // On a successful removal the bag panel is rebuilt from BagManager's
                        // current data.
                        RefreshBagList();
                    }
                }
                break;
            //移动建筑物回包
            case ClientCmd.CMD_RES_HOME_MOVEBUILDING:
                {
                    ResHomeMoveBuilding value = packet.readPBBody<ResHomeMoveBuilding>();
                    if (value.iRet == ResHomeMoveBuilding.enRetCode.enRetCode_Succ)
                    {
                        ulong uidobj = value.UidObject;
                    }
                }
                break;

            case ClientCmd.CMD_RES_VISIT_FRIENDHOME:
                {
                    ResVisitFriendHome value = packet.readPBBody<ResVisitFriendHome>();
                    if (value.iRet == ResVisitFriendHome.enRetCode.enRetCode_Succ)
                    {
                        // The friend's building data and uid go into the manager singleton before
                        // GotoFriendHomeLand changes the level.
                        NewHomeLandManager.Instance.GetListFriend(value.FriendHomeData);
                        NewHomeLandManager.Instance.friendUID = value.uidFriend;
                        GotoFriendHomeLand();
                    }
                    else if (value.iRet == ResVisitFriendHome.enRetCode.enRetCode_Fail)
                    {
                        Debug.Log("fail");
                    }
                    else if (value.iRet == ResVisitFriendHome.enRetCode.enRetCode_FailNoFriend)
                    {
                        Debug.Log("nofriend");
                    }
                }
                break;
            case ClientCmd.CMD_PSH_HOME_UPDATE_PROP:
                {
                    break;
                }

        }
    }

    void  Start (){
        // 280 / 5 = 56 cells per side. This must be set before mapindex is allocated below.
        mapdistnce = 280 / mapsingaldistance;

        objtemp1 = GameObject.Find("testhouse1");

        //隐藏滑动场景
        NewHomeLandManager.Instance.FingerGestureControll = GameObject.Find("FingerGestureControll");
        // Back turns this gesture object on again when leaving the screen.
        NewHomeLandManager.Instance.FingerGestureControll.SetActive(false);

        //建筑物显示区域
        centerObj = GameObject.Find("Canvas_GO/mainUI/center");

        NewHomeLandManager.Instance.HomeLandObj.SetActive(true);

        mapindex = new int[mapdistnce][];
        for (int i = 0; i < mapdistnce; i++)
            mapindex[i] = new int[mapdistnce];
        for (int j = 0; j < mapdistnce; j++)
        {
            for (int n = 0; n < mapdistnce; n++)
            {
                mapindex[j][n] = 0;
            }
        }


        // Reads the footprint half-width of config entry 101001 into enableDistance before any
        // cell is marked, so the marking below and in CreatePreHouse uses that size.
        GetHomeItemDistance(101001);

        // On the first visit the buildings are created from the server list. On later visits the
        // objects already under HomeLandObj are kept and only their cells are marked again,
        // because mapindex was just allocated empty.
        if (NewHomeLandManager.Instance.isFirstGetPreBuild == true)
        {
            GetPreBuild();
            NewHomeLandManager.Instance.isFirstGetPreBuild = false;
        }
        else
        {
            foreach (Transform child in NewHomeLandManager.Instance.HomeLandObj.transform)
            {
                // Same cell mapping as everywhere else; with enableDistance 1, a child at x = 12.7
                // lands in cell 30 and marks columns 29 and 30.
                int x = (int)child.position.x / mapsingaldistance + mapdistnce / 2;
                int z = (int)child.position.z / mapsingaldistance + mapdistnce / 2;
                for (int a = x - enableDistance; a < x + enableDistance; a++)
                {
                    for (int b = z - enableDistance; b < z + enableDistance; b++)
                    {
                        mapindex[a][b] = 1;
                    }
                }
            }
        }
        // Receivers registered here are removed again in OnDestroy through OnDestroyNet.
        AddNetObject();
        RefreshBagList();
        SetAdmireNum(NewHomeLandManager.Instance.flower);
        DmRuntimeData.Instance.AddListener(101, this, evenHandlerData);
        updateGold();
        itemInfo.gameObject.SetActive(false);
        EnterNotEdit();
        HideFriendView();
        UpdateFriendList();
        init();
        // A nonzero OtherPlayerUID sends one visit request. Resetting it to 0 keeps a later Start
        // from sending the request again.
        if (NewHomeLandManager.Instance.OtherPlayerUID > 0)
        {
            ReqVisitFriendHome value = new ReqVisitFriendHome();
            value.uidFriend = NewHomeLandManager.Instance.OtherPlayerUID;
            NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_VISIT_FRIENDHOME, value);
            NewHomeLandManager.Instance.OtherPlayerUID = 0;
        }   
    }

    public void init()
    {
        AudioManager.Instance.stopAllMusic();
        AudioManager.Instance.playMusicByID(8);

        // The loading overlay is created first, and SceneLoad destroys it right after
        // instantiating the scene.
        transScene = ClientTool.load("Prefabs/PublicPrefabs/LoadingPrefabs", GlobalVar.center);
        this.SceneLoad();

        OtherManager.Instance.HideOtherPlayer();
    }

    private void SceneLoad()
    {
        // The scene prefab goes at the origin with no rotation and scale 10; LoadObj scales
        // buildings by the same factor.
        GameObject gameObj = GameObject.Instantiate(Resources.Load("Scenes/homelandscene")) as GameObject;
        gameObj.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
        gameObj.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        gameObj.transform.localScale = new Vector3(10.0f, 10.0f, 10.0f);
        // After instantiation the bundle is recycled, unused assets are unloaded and a garbage
        // collection is forced.
        Destroy(transScene);
        QualityManager.RecycleAssetBundle("Scenes/homelandscene", false);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    public void UpdateFriendList()
    {
        List<FriendInfo> buildingList = FriendManager.Instance.MyFriendList;
        // Destroy is deferred to the end of the frame, so children keep their indices while this
        // loop runs. The FriendItem template is skipped so it can be cloned below.
        for (int i = 0; i < FriendList.transform.childCount; i++)
        {
            GameObject temp = FriendList.transform.GetChild(i).gameObject;
            if (temp != FriendItem)
                Destroy(temp);
        }
        //创建新的子节点
        for (int i = 0; i < buildingList.Count; i++)
        {
            // Each clone is shown, parented under FriendList and named by the friend uid; every
            // entry gets the same head icon.
            GameObject temp = GameObject.Instantiate(FriendItem) as GameObject;
            temp.SetActive(true);
            temp.transform.parent = FriendList.transform;
            temp.transform.FindChild("name").GetComponent<Text>().text = buildingList[i].ActorName.ToString();
            temp.transform.GetComponent<Image>().sprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(1));
            temp.transform.gameObject.name = buildingList[i].uidFriend.ToString();
        }
    }
    public void ShowFriendView()
    {
        friendView.SetActive(true);
    }
    public void HideFriendView()
    {
        friendView.SetActive(false);
    }
    public void OpenFriendView()
    {
        if (friendView.activeSelf)
        {
            HideFriendView();
        }
        else
        {
            ShowFriendView();
        }
    }

    public void ChangeMap()
    {
        map1.SetActive(false);
        map2.SetActive(true);
    }


    /// <summary>
    /// Shows the editlist panels and swaps the buttons. Update processes picking and moving only
    /// while isEdit is true.
    /// </summary>
    public void EnterCouldEdit()
    {
        isEdit = true;
        for (int i = 0; i < editlist.Count; i++)
        {
            editlist[i].SetActive(true);
        }
        EditBtn.SetActive(false);
        NoEditBtn.SetActive(true);
    }
    public void EnterNotEdit()
    {
        isEdit = false;
        for (int i = 0; i < editlist.Count; i++)
        {
            editlist[i].SetActive(false);
        }
        EditBtn.SetActive(true);
        NoEditBtn.SetActive(false);
    }

    private void SetItemInfo(ulong uid)
    {
        // Returns without touching the label when the uid has no bag entry, so the label keeps its
        // previous text and visibility.
        if (BagManager.Instance.getBagDataByUid(uid) == null)
        {
            return;
        }
        string name = BagManager.Instance.getBagDataByUid(uid).templateInfo.name;
        int price = BagManager.Instance.getBagDataByUid(uid).templateInfo.sellPrice;
        string info = "已选中物品" + name + "," + "售价:" + ((int)price).ToString();
        itemInfo.text = info;
        itemInfo.gameObject.SetActive(true);
    }

    public void HideItemInfo()
    {
        itemInfo.gameObject.SetActive(false);
    }

    //当钱变化的时候
    private void evenHandlerData(ValnoZa.IEvent ievent)
    {
        updateGold();
    }

    //更新金钱和钻石
    public void updateGold()
    {
        // Unity's overloaded bool check is false for a destroyed object, so an update arriving
        // after destruction does nothing.
        if (!gameObject)
            return;

        gold.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        diamond.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
    }


    //刷新背包栏
    public void RefreshBagList()
    {
        //清除原有子节点
        for (int i = 0; i < BuildingList.transform.childCount; i++)
        {
            // Deferred Destroy keeps the child indices stable during this loop; the BuildingItem
            // template stays for cloning.
            GameObject temp = BuildingList.transform.GetChild(i).gameObject;
            if (temp != BuildingItem)
                Destroy(temp);
        }
        //创建新的子节点

        List<BagData> buildingList = BagManager.Instance.GetBagDataListByType(1);
        // Only bag entries of type 1 are listed. Each clone shows the item icon, name and count.
        for (int i = 0; i < buildingList.Count; i++)
        {
            GameObject temp = GameObject.Instantiate(BuildingItem) as GameObject;
            temp.GetComponent<Image>().sprite = IconManager.Instance.LoadIcon("Icon_01", buildingList[i].goodsData.itemID.ToString());
            temp.SetActive(true);
            temp.transform.parent = BuildingList.transform;
            temp.transform.FindChild("name").GetComponent<Text>().text = buildingList[i].templateInfo.name;
            temp.transform.FindChild("num").GetComponent<Text>().text = buildingList[i].goodsData.number.ToString();
            // The Building component on each clone carries the bag item ID.
            temp.GetComponent<Building>().ID = buildingList[i].goodsData.itemID;
        }
    }

    //获取建筑物信息
    private void GetPreBuild()
    {
        // Each server record passes through CreatePreHouse, which marks its cells, snaps it to its
        // cell and loads its model.
        for (int i = 0; i < NewHomeLandManager.Instance._homelandList.Count; i++)
        {
            torvatra.ClientObjectData tempItem = NewHomeLandManager.Instance._homelandList[i];
            CreatePreHouse(tempItem.ObjectID, new Vector3(tempItem.position.x, tempItem.position.y, tempItem.position.z), tempItem.uidObject);
        }
    }

    //创建预置建筑物：
    public void CreatePreHouse(int ID, Vector3 pos, ulong index)
    {
        // Converts the stored position to a cell. For example, x = 23 gives 23 / 5 + 28 = 32,
        // which snaps back to (32 - 28) * 5 = 20 below; y is kept as stored.
        int x = (int)pos.x / mapsingaldistance + mapdistnce / 2;
        int z = (int)pos.z / mapsingaldistance + mapdistnce / 2;
        //需移动的方块坐标
        Vector3 movepos = new Vector3((x - mapdistnce / 2) * mapsingaldistance, pos.y, (z - mapdistnce / 2) * mapsingaldistance);
        //保证不被其他物品占用
        for (int a = x - enableDistance; a < x + enableDistance; a++)
        {
            for (int b = z - enableDistance; b < z + enableDistance; b++)
            {
                mapindex[a][b] = 1;
            }
        }

        // LoadObj reads this list by index: 0 is the ID, 1 to 3 the snapped position, and 4 the
        // uid used as the object name.
        ArrayList list = new ArrayList();
        list.Add(ID);
        list.Add(movepos.x);
        list.Add(movepos.y);
        list.Add(movepos.z);
        list.Add(index);

        string strname = "Objects/" + ID.ToString();
        LoadObj(strname, list);
    }


    //生成物品
    private void LoadObj(string strname, ArrayList list)
    {
        ArrayList temp = list;
        GameObject newObj;
        // Prefabs are looked up by ID under Objects/. When none exists, a fixed model is loaded
        // instead, so a building always gets some object.
        Object objs = Resources.Load(strname);
        if (objs != null)
        {
            newObj = GameObject.Instantiate(objs as GameObject) as GameObject;
        }
        else
        {
            //找不到时载入测试模型
            newObj = GameObject.Instantiate(Resources.Load("Objects/102007") as GameObject) as GameObject;
        }
        // Multiplies the prefab's own scale by 10, the same factor SceneLoad gives the scene.
        newObj.transform.localScale = new Vector3(newObj.transform.localScale.x * 10, newObj.transform.localScale.y * 10, newObj.transform.localScale.z * 10);
        // The boxed position values are turned back into floats through their string form.
        newObj.transform.position = new Vector3(float.Parse(temp[1].ToString()), float.Parse(temp[2].ToString()), float.Parse(temp[3].ToString()));
        newObj.transform.gameObject.name = temp[4].ToString();
        newObj.transform.parent = NewHomeLandManager.Instance.HomeLandObj.transform;
        newObj.SetActive(true);
        //关闭" Cube "的显示
        if (newObj.transform.FindChild("Cube") != null)
        {
            // The placement frame stays hidden until the building is picked or moved.
            newObj.transform.FindChild("Cube").gameObject.SetActive(false);
        }
    }

    //注册网络回包
    private void AddNetObject()
    {
        // The six commands registered here match the six that OnDestroyNet removes.
        NetEngine instance = NetEngine.Instance;
        instance.addPacketReceiver(ClientCmd.CMD_RES_HOME_ADDBUILDING, this);
        instance.addPacketReceiver(ClientCmd.CMD_RES_HOME_REMOVEBUILDING, this);
        instance.addPacketReceiver(ClientCmd.CMD_RES_HOME_MOVEBUILDING, this);
        instance.addPacketReceiver(ClientCmd.CMD_PSH_HOME_UPDATE_PROP, this);
        instance.addPacketReceiver(ClientCmd.CMD_RES_VISIT_FRIENDHOME, this);
        instance.addPacketReceiver(ClientCmd.CMD_RES_THUMPUP_FRIEND, this);
    }
    //注销网络回包
    private void OnDestroyNet()
    {
        NetEngine instance = NetEngine.Instance;
        instance.removePacketReceiver(ClientCmd.CMD_RES_HOME_ADDBUILDING, this);
        instance.removePacketReceiver(ClientCmd.CMD_RES_HOME_REMOVEBUILDING, this);
        instance.removePacketReceiver(ClientCmd.CMD_RES_HOME_MOVEBUILDING, this);
        instance.removePacketReceiver(ClientCmd.CMD_PSH_HOME_UPDATE_PROP, this);
        instance.removePacketReceiver(ClientCmd.CMD_RES_VISIT_FRIENDHOME, this);
        instance.removePacketReceiver(ClientCmd.CMD_RES_THUMPUP_FRIEND, this);
    }

    //发送造建筑物的请求
    public void NetAddBuilding(ulong id, Vector3 pos)
    {
        // The floating text and sound play before the request is sent, whatever the server
        // answers.
        MoveTextManager.Instance.Add2DText(new Vector2(0, 0), "家园繁荣度增加", MoveTextManager.Instance.defaultColor, 0.5f);
        AudioManager.Instance.playMusicByID(54);
        torvatra.ReqHomeAddBuilding value = new torvatra.ReqHomeAddBuilding();
        value.UidGoods = id;
        torvatra.pbVector3 new_pos = new torvatra.pbVector3();
        new_pos.x = pos.x;
        new_pos.y = pos.y;
        new_pos.z = pos.z;
        value.position = new_pos;

        //完成“1.4放置自己的家园住宅” --物品放置已确认
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7030)
        {
            // Guide steps advance only from their expected point: placing at 7030 goes to 7040,
            // moving at 7040 goes to 7050, and removing at 7050 goes to 7060.
            NoviceGuideManager.Instance.guideByPoint(7040);
        }

        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_HOME_ADDBUILDING, value);
    }

    public void LoadEffect(GameObject obj)
    {
        GameObject tempEff = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_buildBldg")) as GameObject;
        // The build effect spawns 8 units above the building with the building's rotation.
        tempEff.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y + 8, obj.transform.position.z);
        tempEff.transform.rotation = obj.transform.rotation;
    }
    //发送删除建筑物的请求
    private void NetRemoveBuilding(ulong id)
    {
        AudioManager.Instance.playMusicByID(57);
        torvatra.ReqHomeRemoveBuilding value = new torvatra.ReqHomeRemoveBuilding();
        value.UidObject = id;
        // Only the request is sent here; the bag list is refreshed when the remove response comes
        // back.
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_HOME_REMOVEBUILDING, value);

        if (NoviceGuideManager.Instance.getCurrentPoint() == 7050)
        {
            NoviceGuideManager.Instance.guideByPoint(7060);
        }
    }

    //发送移动建筑物的请求
    private void NetMoveBuilding(ulong id, Vector3 pos)
    {
        torvatra.ReqHomeMoveBuilding value = new torvatra.ReqHomeMoveBuilding();
        value.UidObject = id;
        torvatra.pbVector3 new_pos = new torvatra.pbVector3();
        new_pos.x = pos.x;
        new_pos.y = pos.y;
        new_pos.z = pos.z;
        value.position = new_pos;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_HOME_MOVEBUILDING, value);

        //完成“1.5巩固自己家园的位置” --物品位置确认
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7040)
        {
            NoviceGuideManager.Instance.guideByPoint(7050);
        }
    }


    /// <summary>
    /// Takes obj into hand only when nothing is being edited, so a call while another building is
    /// in hand is ignored. The building starts following the pointer with a green frame. isChoose
    /// is not set here, so NewBuildDown treats the object as a new placement unless a scene pick
    /// set it.
    /// </summary>
    public void CreateHouse(GameObject obj, int distance)
    {
        if (currentEdit == null)
        {
            currentEdit = obj;
            isMove = true;
            currentEdit.name = obj.name;
            currentEdit.transform.parent = NewHomeLandManager.Instance.HomeLandObj.transform;
            ChangeShape(currentEdit, true);
            // enableDistance is shared, so MoveAreaisEnable and BuildDown now use this building's
            // footprint.
            enableDistance = distance;
        }

    }


    //返回按钮
    public void Back()
    {
        // Turns gestures back on, hides the home, switches to the main city state, and then
        // discards any building still in hand.
        NewHomeLandManager.Instance.FingerGestureControll.SetActive(true);
        //隐藏家园
        NewHomeLandManager.Instance.HomeLandObj.SetActive(false);
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_MainCity, new object[] { true });
        CleanCurrentEdit();
    }

    //进入好友家园
    public void GotoFriendHomeLand()
    {
        //隐藏家园
        NewHomeLandManager.Instance.HomeLandObj.SetActive(false);
        // HomeLandObj is hidden before the level loads, and any building in hand is discarded
        // afterwards.
        Application.LoadLevel("HomeLandFriend");
        CleanCurrentEdit();
    }

    //判断是否触发UI模块
    public bool CheckGuiRaycastObjects()
    {

        // Builds a pointer event at the mouse position; any graphic hit under it counts as UI.
        PointerEventData eventData = new PointerEventData(mEventSystem);
        eventData.pressPosition = Input.mousePosition;
        eventData.position = Input.mousePosition;

        List<RaycastResult> list = new List<RaycastResult>();

        mGraphicRaycaster.Raycast(eventData, list);

        return list.Count > 0;
    }

    void  Update (){
        // The bag refresh check runs before the edit check, so it also works outside edit mode.
        if (NewHomeLandManager.Instance.isRefreshItem == true)
        {
            if (centerObj != null)
            {
                if (centerObj.transform.childCount != 0)
                {
                    isRefreshItem = true;

                }

                //当从商城或者其他界面返回的时候
                if (isRefreshItem == true)
                {
                    if (centerObj.transform.childCount == 0)
                    {

                        RefreshBagList();
                        shopBtn.GetComponent<Scene000>().ShowList();
                        isRefreshItem = false;

                    }
                    else
                    {
                        // When the first child is anything but the mall UI, the bag list and the
                        // shop list are rebuilt in this frame and the latch is cleared.
                        if (centerObj.transform.GetChild(0).gameObject.name != "Module_mallUI(Clone)")
                        {
                            RefreshBagList();
                            shopBtn.GetComponent<Scene000>().ShowList();
                            isRefreshItem = false;
                        }
                    }
                }
            }

            NewHomeLandManager.Instance.isRefreshItem = true;
        }
        //是否开启编辑
        if (!isEdit)
        {
            return;
        }
        // While the pointer is over UI, no pick, move, drop, delete or cancel happens this frame,
        // so button clicks do not drop or move the building.
        if (CheckGuiRaycastObjects())
        {
            return;
        }
        if (currentEdit != null)
        {
            //建筑跟着鼠标移动
            if (isMove == true)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hitInfo;
                // Mask 1 tests layer 0 only. A hit there shows the building red and sets
                // isMoveRight false, which blocks a drop.
                Physics.Raycast(ray, out hitInfo, Mathf.Infinity, 1);
                if (hitInfo.collider != null)
                {
                    isMoveRight = false;
                    Vector3 point = hitInfo.point;
                    // While moving, the building floats 3 units above the hit point; BuildDown
                    // later sets its height to currentPointY.
                    currentEdit.transform.position = new Vector3(point.x, point.y + 3, point.z);
                    ChangeShape(currentEdit, false);
                }
                else
                {
                    //鼠标射线位置
                    Physics.Raycast(ray, out hitInfo, Mathf.Infinity, 1 << 17);
                    // Layer 17 is the buildable ground. Its hit height is kept in currentPointY so
                    // BuildDown can place the building on it.
                    if (hitInfo.collider != null)
                    {
                        isMoveRight = true;
                        Vector3 point = hitInfo.point;
                        currentPointY = hitInfo.point.y;
                        currentEdit.transform.position = new Vector3(point.x, point.y + 3, point.z);
                        // The frame is green only when every footprint cell is inside the grid and
                        // free.
                        if (MoveAreaisEnable(currentEdit))
                        {
                            ChangeShape(currentEdit, true);
                        }
                        else
                        {
                            ChangeShape(currentEdit, false);
                        }
                    }
                }
            }

            //放下
            if (Input.GetMouseButtonUp(0))
            {
                // A drop is accepted only on a valid spot. The building stops following, and the
                // control panel moves over it: the main camera's screen point is converted through
                // the UI camera, and z is set to 0 to keep the panel on the canvas plane. Nothing
                // is committed yet; NewBuildDown or NewDeleteBuilding finishes the edit.
                if (MoveAreaisEnable(currentEdit))
                {
                    isMove = false;
                    //开启操作区域
                    Transform controlObj = GlobalVar.center.transform.Find("control");
                    controlObj.gameObject.SetActive(true);
                    Vector3 RelativePos = Camera.main.WorldToScreenPoint(currentEdit.transform.position);
                    Vector3 resultPos = GlobalVar.uiCamera.ScreenToWorldPoint(RelativePos);
                    resultPos.z = 0;
                    controlObj.position = resultPos;
                }
            }

            //删除键
            if (Input.GetKeyDown(KeyCode.Delete))
            {
                // The Delete key sends a remove request with the object name parsed as the uid.
                DeleteBuilding();
            }

            //右击取消
            if (Input.GetMouseButtonDown(1))
            {
                // A building picked from the scene is also removed on the server; a new one is
                // only destroyed locally. The picked building's cells were already freed when it
                // was picked.
                if (isChoose)
                {
                    NetRemoveBuilding(ulong.Parse(currentEdit.name.ToString()));
                    isChoose = false;
                }
                NewHomeLandManager.Instance.lastEdit = currentEdit;
                Destroy(currentEdit);
                currentEdit = null;

                HideItemInfo();
                //关闭操作区域
                GlobalVar.center.transform.Find("control").gameObject.SetActive(false);
                isMove = false;
            }
        }
        else
        {
            //鼠标射线位置
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hitInfo;
                // Layer 16 holds placed buildings; a hit picks one and makes it follow the
                // pointer.
                Physics.Raycast(ray, out hitInfo, Mathf.Infinity, 1 << 16);
                if (hitInfo.collider != null)
                {
                    currentEdit = hitInfo.transform.gameObject;
                    isMove = true;
                    // Frees the building's own cells first, so MoveAreaisEnable does not count its
                    // own footprint as occupied.
                    CleanBuildDown(currentEdit);
                    isChoose = true;
                    // A placed building's name is its server uid, so it is parsed as a ulong for
                    // the bag lookup.
                    SetItemInfo(ulong.Parse(currentEdit.name.ToString()));
                }

            }
        }
        return;
    }

    //对外界面按x按钮
    public void CleanCurrentEdit()
    {
        // Discards a building in hand through NewDeleteBuilding; does nothing when the hand is
        // empty.
        if (currentEdit != null)
        {
            NewDeleteBuilding();
        }

        return;
    }

    //新放置物品
    public void NewBuildDown()
    {
        //关闭操作区域
        GlobalVar.center.transform.Find("control").gameObject.SetActive(false);
        // When isChoose is false this is a new placement from the bag and an add request follows;
        // when it is true the building was picked from the scene and a move request follows.
        if (isChoose == false)
        {
            //放下前判断是否周边有信息
            BuildDown(currentEdit, currentPointY);
            // The name holds the bag item ID here. The add request carries the bag entry's object
            // uid and the position BuildDown just snapped. No request is sent when the bag has no
            // entry for that ID.
            if (BagManager.Instance.GetBagDataById((int)int.Parse(currentEdit.name.ToString())) != null)
            {
                NetAddBuilding(BagManager.Instance.GetBagDataById((int)int.Parse(currentEdit.name.ToString())).goodsData.object_uid, currentEdit.transform.position);

            }

        }
        else
        {
            //放下前判断是否周边有信息
            BuildDown(currentEdit, currentPointY);

            //直接点中移动到家园中
            NetMoveBuilding(ulong.Parse(currentEdit.name.ToString()), currentEdit.transform.position);
            // Cleared after the move request, so the next building handed in through CreateHouse
            // counts as new.
            isChoose = false;
        }

        // onPacketArrived renames this object when the add response arrives.
        NewHomeLandManager.Instance.lastEdit = currentEdit;
        currentEdit = null;
        //隐藏操作区域
        HideItemInfo();
        isMove = false;
    }
    //取消或删除当前物品
    public void NewDeleteBuilding()
    {
        //关闭操作区域
        GlobalVar.center.transform.Find("control").gameObject.SetActive(false);
        // A new building is only destroyed locally; its cells were never marked, because only
        // BuildDown sets them. A picked building goes through DeleteBuilding, which also asks the
        // server to remove it.
        if (isChoose == false)
        {
            NewHomeLandManager.Instance.lastEdit = currentEdit;
            Destroy(currentEdit);
            currentEdit = null;
            //隐藏操作区域
            HideItemInfo();
            isMove = false;
        }
        else
        {
            DeleteBuilding();
        }
    }
    //删除建筑
    public void DeleteBuilding()
    {
        // Returns without changes when nothing is in hand; otherwise it sends the remove request
        // before destroying the object.
        NewHomeLandManager.Instance.lastEdit = currentEdit;
        if (NewHomeLandManager.Instance.lastEdit == null)
        {
            return;
        }
        NetRemoveBuilding(ulong.Parse(NewHomeLandManager.Instance.lastEdit.name.ToString()));
        // The children are destroyed together with the building.
        Destroy(currentEdit);
        currentEdit = null;
        isMove = false;
        isChoose = false;
    }
    //改变选择框颜色
    private void ChangeShape(GameObject current, bool isInArea)
    {
        // Objects without a "Cube" child are left unchanged; otherwise the frame is shown and
        // coloured by isInArea.
        if (isInArea == true)
        {
            if (current.transform.FindChild("Cube") != null)
            {
                current.transform.FindChild("Cube").gameObject.SetActive(true);
                current.transform.FindChild("Cube").GetComponent<MeshRenderer>().material = greenMaterial;
            }
        }
        else
        {
            if (current.transform.FindChild("Cube") != null)
            {
                current.transform.FindChild("Cube").gameObject.SetActive(true);
                current.transform.FindChild("Cube").GetComponent<MeshRenderer>().material = redMaterial;
            }
        }
    }

    private void CleanBuildDown(GameObject current)
    {
        // Clears the same 2 * enableDistance square per axis that BuildDown and CreatePreHouse
        // mark.
        int x = (int)current.transform.position.x / mapsingaldistance + mapdistnce / 2;
        int z = (int)current.transform.position.z / mapsingaldistance + mapdistnce / 2;
        for (int a = x - enableDistance; a < x + enableDistance; a++)
        {
            for (int b = z - enableDistance; b < z + enableDistance; b++)
            {
                mapindex[a][b] = 0;
            }
        }
    }


    public void BuildDown(GameObject current, float inty)
    {
        // For example, x = 12.7 gives cell 30, and with enableDistance 1 columns 29 and 30 are
        // marked.
        int x = (int)current.transform.position.x / mapsingaldistance + mapdistnce / 2;
        int z = (int)current.transform.position.z / mapsingaldistance + mapdistnce / 2;
        for (int a = x - enableDistance; a < x + enableDistance; a++)
        {
            for (int b = z - enableDistance; b < z + enableDistance; b++)
            {
                mapindex[a][b] = 1;
            }
        }
        // Snaps to the cell's grid position, (30 - 28) * 5 = 10 in the example, at the ground
        // height inty.
        current.transform.position = new Vector3((x - mapdistnce / 2) * mapsingaldistance, inty, (z - mapdistnce / 2) * mapsingaldistance);
        //隐藏编辑框
        if (current.transform.FindChild("Cube") != null)
        {
            current.transform.FindChild("Cube").gameObject.SetActive(false);
        }
        //加特效
        LoadEffect(current);
    }
    //判断区域是否可用
    private bool MoveAreaisEnable(GameObject current)
    {
        // A false isMoveRight means the last ray hit layer 0, so no spot is valid.
        if (isMoveRight == false)
        {
            return false;
        }
        int x = (int)current.transform.position.x / mapsingaldistance + mapdistnce / 2;
        int z = (int)current.transform.position.z / mapsingaldistance + mapdistnce / 2;
        // Keeps every index in 0..55. With enableDistance 1, x must lie between 1 and 55; x = 55
        // covers columns 54 and 55.
        if (x < enableDistance || x + enableDistance > mapdistnce)
        {
            return false;
        }
        if (z < enableDistance || z + enableDistance > mapdistnce)
        {
            return false;
        }
        for (int a = x - enableDistance; a < x + enableDistance; a++)
        {
            for (int b = z - enableDistance; b < z + enableDistance; b++)
            {
                // Any occupied cell in the footprint rejects the spot.
                if (mapindex[a][b] != 0)
                {
                    return false;
                }
            }
        }

        return true;
    }


    //获取数据配置的属性
    public int GetHomeItemDistance(int id)
    {
        // The config list is read on each call.
        List<STATIC_HOMELAND_INFO> ResourceManage = DataManager.Instance.ReadOneDataConfig<STATIC_HOMELAND_INFO_ARRAY>("rallavio_homelanditem").items;
        foreach (STATIC_HOMELAND_INFO item in ResourceManage)
        {
            // If several entries match, the last one wins; with no match, enableDistance keeps its
            // current value.
            if (item.id == int.Parse(id.ToString()))
            {
                enableDistance = item.distance;
            }
        }
        return enableDistance;
    }
    public void SetAdmireNum(int num)
    {
        admireText.text = num.ToString();
    }

    /// <summary>
    /// Detaches the money listener and unregisters the packet receivers, so no callbacks reach this
    /// component after it is destroyed.
    /// </summary>
    void  OnDestroy (){
        DmRuntimeData.Instance.DetachListener(101, this, evenHandlerData);
        OnDestroyNet();
    }
}
