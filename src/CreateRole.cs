/*
 * Drives the character select and create screen: a server role list fills up to four slots, each
 * spawned as a model on a PlayerFlat platform slot, while the create view previews one model in
 * the next free slot and rolls four attributes. createdRolesInfo and createdRolesTransform run
 * side by side by slot index, and selectedRoleIndex points into both. Creation takes two steps:
 * CreateNewRole appends a placeholder info and sends the request, then CreateActorRes replaces
 * that placeholder and keeps the preview model, or CreateNewRoleFail drops the last entry. Start
 * must run first, because it creates both lists and finds the platform.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using torvatra;
using Foundation;
using rallavio;

public class CreateRole : MonoBehaviour
{
    /// <summary>
    /// Four slot buttons; SetRoleInfoList indexes 0 to 3 directly, so the list needs at least four
    /// entries.
    /// </summary>
    public List<Transform> RolesUI;
    public GameObject createRoleUI;
    public GameObject chooseRoleUI;
    public InputField heroNameText;
    public Transform selectedRole;
    public GameObject createBt;
    public GameObject enterBt;
    public List<Transform> BeChooseUI;
    /// <summary>
    /// Tag that backLogin searches for to find and destroy the select scene object.
    /// </summary>
    private string sceneName = "SelectAvater";
    private int modelIndex = 1;
    /// <summary>
    /// Models of created roles, index-aligned with createdRolesInfo once a pending creation has
    /// been answered.
    /// </summary>
    private List<Transform> createdRolesTransform;
    private List<ActorInfo> createdRolesInfo;
    /// <summary>
    /// Slot index of the placeholder info added by CreateNewRole, the index CreateActorRes is
    /// expected to overwrite.
    /// </summary>
    public int create_index;
    private PlayerFlat playerFlat;
    /// <summary>
    /// Preview model in the create view; after a successful creation it becomes the newest created
    /// role's model.
    /// </summary>
    private Transform newRole;
    /// <summary>
    /// Index into both role lists for the highlighted role; it is not reset after a deletion, which
    /// updateDec allows for.
    /// </summary>
    private int selectedRoleIndex;
    /// <summary>
    /// Model ID of the previewed role, 1-based to match roleMaskList and ModelName.
    /// </summary>
    private int creatingRoleID;
    private string curLoadRoleName;
    private List<STATIC_ACTOR_DECRIPT> actorDcriptList;
    public Text decript;
    public GameObject decCreateImage;
    public Text decriptCreate;
    public Button flashAttrBtn;
    public Text attr1;
    public Text attr2;
    public Text attr3;
    public Text attr4;
    /// <summary>
    /// Rerolls left for clickFlash; switching models rerolls without spending any.
    /// </summary>
    private int flashnum = 3;
    /// <summary>
    /// Attributes sent as Charm, Energy, Intelligence and Lucky; the defaults sum to 35, the cap
    /// updateFlash enforces.
    /// </summary>
    int a1 = 9;
    int a2 = 9;
    int a3 = 9;
    int a4 = 8;
    public Text flashNum1;
    public GameObject connectedPanel;
    public Button btn_createBt;
    /// <summary>
    /// Entry i-1 belongs to model ID i; only the previewed model's entry is switched off.
    /// </summary>
    public GameObject[] roleMaskList;
    void Start()
    {
        // Description table scanned by id in updateDec and updateDecriptCreater.
        actorDcriptList = DataManager.Instance.ReadOneDataConfig<STATIC_ACTOR_DECRIPT_ARRAY>("rallavio_actor_decrip").items;
        createdRolesTransform = new List<Transform>();
        createdRolesInfo = new List<ActorInfo>();
        // An object named PlayerFlat must exist in the scene; its flat list gives each slot's
        // position and rotation.
        playerFlat = GameObject.Find("PlayerFlat").GetComponent<PlayerFlat>();

    }

    /// <summary>
    /// Appends to createdRolesInfo rather than replacing it, so it expects a fresh component; an
    /// empty list opens the create view directly.
    /// </summary>
    public void SetRoleInfoList(List<ActorInfo> roleList)
    {
        if (roleList.Count == 0)
        {
            EnterCreateRole();
            return;
        }
        chooseRoleUI.SetActive(true);
        createRoleUI.SetActive(false);
        List<ActorInfo> tempList;

        // Only the first four roles get slots; with six roles the last two are ignored.
        if (roleList.Count > 4)
        {
            tempList = roleList.GetRange(0, 4);
        }
        else
        {
            tempList = roleList;
        }

        for (int i = 0; i < tempList.Count; i++)
        {
            createdRolesInfo.Add(tempList[i]);
        }

        // Fills all four slots: existing roles get a model, name and head icon, the rest are
        // greyed with the head hidden.
        for (int i = 0; i < 4; i++)
        {
            if (i < createdRolesInfo.Count)
            {
                InitRoleParam param = new InitRoleParam();
                param.modelID = createdRolesInfo[i].modelID;
                param.suitID = createdRolesInfo[i].facadeID;
                // A role without equipment still gets four zero entries for Suit.Equip.
                if (createdRolesInfo[i].equipList != null)
                {
                    param.equipList = createdRolesInfo[i].equipList.ToArray();
                }
                else
                {
                    param.equipList = new int[4];
                }
                // The slot index picks the platform position in RoleLoadComplete.
                param.index = i;
                RoleLoadComplete(param);
                RolesUI[i].FindChild("name").GetComponent<Text>().text = createdRolesInfo[i].strNmae;
                RolesUI[i].FindChild("head").GetComponent<Image>().overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(param.modelID));
                RolesUI[i].FindChild("head").gameObject.SetActive(true);
            }
            else
            {
                RolesUI[i].FindChild("name").GetComponent<Text>().text = "点击创建";
                RolesUI[i].FindChild("head").gameObject.SetActive(false);
                Image img = RolesUI[i].GetComponent<Image>();
                img.color = Color.gray;
            }
        }
    }

    /// <summary>
    /// Gives selectable model button i the head icon of model ID i+1.
    /// </summary>
    private void setImage()
    {
        for (int i = 0; i < BeChooseUI.Count; i++)
        {
            BeChooseUI[i].FindChild("Image").GetComponent<Image>().overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(i + 1));
        }
    }

    /// <summary>
    /// Loads the model prefab, stands it on its platform slot under the platform, equips it and
    /// appends it; since slots load in order 0 to 3 the list stays aligned with createdRolesInfo,
    /// and the first model stays selected after each load.
    /// </summary>
    void RoleLoadComplete(InitRoleParam param)
    {
        var param_ = param;
        var gobj = Resources.Load(ModelName.GetResourceUrl(param_.modelID)) as GameObject;
        GameObject roleObj = Instantiate(gobj) as GameObject;
        roleObj.transform.position = playerFlat.flat[param_.index].position;
        roleObj.transform.rotation = playerFlat.flat[param_.index].rotation;
        roleObj.transform.SetParent(playerFlat.transform);
        roleObj.GetComponent<Suit>().Equip(param_.equipList);
        createdRolesTransform.Add(roleObj.transform);
        selectedRole = createdRolesTransform[0];
        updateDec();
    }

    /// <summary>
    /// Leaves the create view, removes the preview model if any and turns the platform back to slot
    /// 0.
    /// </summary>
    public void EnterChoseRole()
    {
        createRoleUI.SetActive(false);
        chooseRoleUI.SetActive(true);
        if (newRole)
        {
            Destroy(newRole.gameObject);
        }
        playerFlat.SetIndex(0);
    }

    /// <summary>
    /// With four models already created only a toast appears and nothing else changes.
    /// </summary>
    public void EnterCreateRole()
    {
        if (createdRolesTransform.Count >= 4)
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 120), "角色已满",MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        setImage();
        createRoleUI.SetActive(true);
        chooseRoleUI.SetActive(false);
        // The preview goes in the next free slot: with two roles, slot 2.
        playerFlat.SetIndex(createdRolesTransform.Count);
        heroNameText.text = string.Empty;
        // Every visit starts from model 1 with suit 10001.
        creatingRoleID = 1;
        InitRoleParam param = new InitRoleParam();
        param.modelID = 1;
        param.suitID = 10001;
        InstantiateRole(param);
        updateDecriptCreater(param.modelID);
        // Model 1 switches off roleMaskList[0] and switches the others on.
        for (int i = 1; i <= roleMaskList.Length; i++)
        {
            roleMaskList[i - 1].SetActive(!(i == creatingRoleID));
        }
    }

    /// <summary>
    /// Swaps the preview to model index, unless offline or already showing that model.
    /// </summary>
    public void ChoseCreatingRole(int index)
    {
        if (!NetEngine.Instance.IsConnected())
        {
            connectedPanel.SetActive(true);
            return;
        }

        if (index == creatingRoleID)
        {
            return;
        }
        if (newRole != null)
        {
           Destroy(newRole.gameObject);
        }
        creatingRoleID = index;
        InitRoleParam param = new InitRoleParam();
        param.modelID = index;
        param.suitID = 10001;
        InstantiateRole(param);
        // The sound ID is derived from the model: model 2 plays 3*2+7 = 13.
        AudioManager.Instance.playMusicByID(3 * param.modelID + 7);
        updateDecriptCreater(param.modelID);
        for (int i = 1; i <= roleMaskList.Length; i++)
        {
            roleMaskList[i - 1].SetActive(!(i == index));
        }
    }

    /// <summary>
    /// Places the preview at flat[createdRolesTransform.Count], the first unused slot, and records
    /// it as newRole; callers destroy any older preview first.
    /// </summary>
    void InstantiateRole(InitRoleParam param)
    {

        var param_ = param;
        var gobj = Resources.Load(ModelName.GetResourceUrl(param_.modelID)) as GameObject;
        GameObject roleObj = Instantiate(gobj) as GameObject;
        roleObj.transform.position = playerFlat.flat[createdRolesTransform.Count].position+new Vector3(0,0,0);
        roleObj.transform.rotation = playerFlat.flat[createdRolesTransform.Count].rotation;
        roleObj.transform.SetParent(playerFlat.transform);
        newRole = roleObj.transform;
        modelIndex = param_.modelID;
    }

    /// <summary>
    /// The enter button is turned back on before the connection check, so it is usable again even
    /// when the offline panel appears.
    /// </summary>
    public void ChoseCreatedRole(int index)
    {
        enterBt.GetComponent<Button>().interactable = true;
        if (!NetEngine.Instance.IsConnected())
        {
            connectedPanel.SetActive(true);
            return;
        }
        // An index past the created models means an empty slot was clicked, which opens the create
        // view.
        if (createdRolesTransform.Count > index)
        {
            playerFlat.SetIndex(index);
            selectedRole = createdRolesTransform[index];
            selectedRoleIndex = index;
            AudioManager.Instance.playMusicByID(3 * createdRolesInfo[index].modelID + 7);

        }
        else
        {
            EnterCreateRole();
        }
        updateDec();
    }

    /// <summary>
    /// Undoes the placeholder CreateNewRole appended, which is the last entry while that request is
    /// pending.
    /// </summary>
    public void CreateNewRoleFail()
    {
        createdRolesInfo.Remove(createdRolesInfo[createdRolesInfo.Count-1]);   
    }

    /// <summary>
    /// 创建新角色
    /// </summary>
    public void CreateNewRole()
    {
        if (!NetEngine.Instance.IsConnected())
        {
            connectedPanel.SetActive(true);
            return;
        }
        // The trimmed name is what gets filtered, length-checked and sent.
        string nameStr = heroNameText.text.Trim();
        if (FilterHelper.Instance.IsStFilter(nameStr))
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 120), "包含敏感词，请重新输入！",
                MoveTextManager.Instance.defaultColor, 0.5f);
            return;
        }
        // Length 2 to 15 inclusive after trimming: "A" is refused, 15 characters pass.
        if (nameStr.Length >= 2 && nameStr.Length <= 15)
        {
            ActorInfo info = new ActorInfo();
            info.strNmae = nameStr;
            // The placeholder sits at the old count, e.g. index 2 with two roles, and
            // CreateActorRes later overwrites that index.
            create_index = createdRolesInfo.Count;
            createdRolesInfo.Add(info);
            UIManager.Instance.showStandby();
            int sex = 0;
            // Model IDs 1 and 2 send sex 1, IDs 3 and 4 send 0.
            if (creatingRoleID <= 2)
            {
                sex = 1;
            }

            // The last rolled attributes are sent, and the model ID doubles as the facade ID.
            var msg = new ReqCreateActor
            {
                UserID = ClientHeader.UserID,
                strNmae = nameStr,
                Charm = a1,
                Energy = a2,
                Intelligence = a3,
                Lucky = a4,
                sex = sex,//女性0   男性1
                facadeID = creatingRoleID,
                modelID = creatingRoleID,
            };
            NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_CREATE_ACTOR, msg);
            // Blocks a second request while this one is out.
            btn_createBt.interactable = false;
        }
        else
        {
            MoveTextManager.Instance.Add2DText(new Vector2(0, 120), "角色名字长度不合适",
                MoveTextManager.Instance.defaultColor, 0.5f);
        }
    }
    /// <summary>
    /// Commits a created role: the preview model joins the created list and the server's info
    /// replaces the placeholder at index, then the slots are redrawn and the new role is selected.
    /// </summary>
    public void CreateActorRes(int index, ActorInfo info)
    {
        UIManager.Instance.hideStandBy();
        MoveTextManager.Instance.Add2DText(new Vector2(0, 120), "创建角色成功", MoveTextManager.Instance.defaultColor, 0.5f);
        createdRolesTransform.Add(newRole);
        createdRolesInfo[index] = info;
        heroNameText.textComponent.text.Normalize();
        createRoleUI.SetActive(false);
        chooseRoleUI.SetActive(true);
        // Arranging first puts the new model on its slot and shows its name before it is selected.
        ArrangeCreatedRoles();
        ChoseCreatedRole(createdRolesTransform.Count - 1);
    }

    /// <summary>
    /// Single mode loads scene 100 and swaps in the main menu, clearing the flag; otherwise the
    /// game server is asked to enter with the selected role.
    /// </summary>
    public void EnterGame()
    {
        // Turned off before any check, so it stays off after the early returns below until
        // ChoseCreatedRole or DeleteRole turns it on.
        enterBt.GetComponent<Button>().interactable = false;
        if (!NetEngine.Instance.IsConnected())
        {
            connectedPanel.SetActive(true);
            return;
        }
        if (selectedRole == null)
        {
            return;
        }
        if (GameSetting.Instance.isSingle)
        {
            SceneManager.beginLoadScene(100, (object o) =>
            {
                var gobj = ClientTool.load("Prefabs/ModulePrefabs/MainCityModule/mainMenu", GlobalVar.center);
                UIManager.Instance.replaceObject(gobj);
            });
            GameSetting.Instance.isSingle = false;
        }
        else
        {
            ReqEnterGame();
        }
    }

    /// <summary>
    /// Returns to login: removes the object tagged with sceneName, resets login state and its
    /// per-frame handler, replaces the loaded UI with the login prefab and tells the server the
    /// user left.
    /// </summary>
    public void backLogin()
    {
        var obj = GameObject.FindGameObjectWithTag(sceneName);
        if (obj)
            Destroy(obj);
        LoginState.Instance.Initialize();
        Facade.g_timer.AddUpdateHandler(LoginState.Instance.userEnter);
        AssetLoader.Instance.pop();
        AssetLoader.Instance.push("gameload", "Prefabs/ModulePrefabs/LoginModule/LoginUI", null);
        var msg = new ReqUserLeave { iUserID = ClientHeader.UserID };
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_USER_LEAVE, msg);
    }

    public void backSelect()
    {
        EnterChoseRole();
    }

    /// <summary>
    /// The network loader is set before runtime data is requested for the selected role's Uid, then
    /// the state machine moves to the enter-game-server state with this component.
    /// </summary>
    protected void ReqEnterGame()
    {
        print("开始进入游戏……");
        UIManager.Instance.showStandby();
        DmRuntimeData.Instance.SetDataLoader(DmNetworkData.Instance);
        DmRuntimeData.Instance.loadRuntimeData(ClientHeader.UserID, createdRolesInfo[selectedRoleIndex].Uid, ServerManager.Instance.getServerID());
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_EnterGameServer, this);
    }

    /// <summary>
    /// Redraws every UI slot after a create or delete, moving each created model to the platform
    /// slot of its current index so models and slots stay in step.
    /// </summary>
    void ArrangeCreatedRoles()
    {
        for (int i = 0; i < RolesUI.Count; i++)
        {
            if (i < createdRolesTransform.Count)
            {
                createdRolesTransform[i].position = playerFlat.flat[i].position+new Vector3(0,0,0);
                createdRolesTransform[i].rotation = playerFlat.flat[i].rotation;
                RolesUI[i].FindChild("name").GetComponent<Text>().text = createdRolesInfo[i].strNmae;
                RolesUI[i].FindChild("head").GetComponent<Image>().overrideSprite = IconManager.Instance.LoadIcon("Icon_01", HeadIconName.GetName(createdRolesInfo[i].modelID));
                RolesUI[i].FindChild("head").gameObject.SetActive(true);
                Image img = RolesUI[i].GetComponent<Image>();
                img.color = Color.white;
            }
            else
            {
                RolesUI[createdRolesTransform.Count].FindChild("name").GetComponent<Text>().text = "点击创建";
                RolesUI[i].FindChild("head").gameObject.SetActive(false);
                Image img = RolesUI[i].GetComponent<Image>();
                img.color = Color.gray;
            }
        }
    }


    /// <summary>
    /// Sends a delete request for the highlighted role; the lists and model change only when
    /// reqDeleteRole gets a positive answer.
    /// </summary>
    public void DeleteRole()
    {
        enterBt.GetComponent<Button>().interactable = true;
        if (!NetEngine.Instance.IsConnected())
        {
            connectedPanel.SetActive(true);
            return;
        }
        if (selectedRole == null)
        {
            return;
        }
        UIManager.Instance.showStandby();

        ReqDeleteActor msg = new ReqDeleteActor
        {
            UidActor = createdRolesInfo[selectedRoleIndex].Uid,
            UserID = ClientHeader.UserID
        };

        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_DELETE_ACTOR, msg);
    }

    /// <summary>
    /// Removing at selectedRoleIndex from both lists keeps them aligned; later roles shift down one
    /// index and ArrangeCreatedRoles moves their models.
    /// </summary>
    public void reqDeleteRole(bool isOk)
    {
        if (!isOk)
        {
            return;
        }
        createdRolesTransform.RemoveAt(selectedRoleIndex);
        createdRolesInfo.RemoveAt(selectedRoleIndex);
        Destroy(selectedRole.gameObject);
        ArrangeCreatedRoles();
        playerFlat.SetIndex(0);
        // selectedRoleIndex is left as is, so after deleting the last of three roles it equals the
        // count and updateDec falls back to role 0.
        updateDec();
    }

    /// <summary>
    /// Shows the description whose id matches the highlighted role's model, using the first role
    /// when the index is out of range; with no roles the text is cleared. If ids repeat, the last
    /// match wins.
    /// </summary>
    public void updateDec()
    {
        if (createdRolesInfo.Count > 0)
        {
            foreach (var v in actorDcriptList)
            {
                if (createdRolesInfo.Count <= selectedRoleIndex)
                {
                    if (v.id == createdRolesInfo[0].modelID)
                    {
                        decript.text = v.decript;
                    }
                }
                else
                {
                    if (v.id == createdRolesInfo[selectedRoleIndex].modelID)
                    {
                        decript.text = v.decript;
                    }
                }
            }
        }
        else
        {
            decript.text = string.Empty;
        }
    }

    /// <summary>
    /// Sets the create-view description, then rerolls attributes without spending a reroll, so
    /// switching models gives fresh values each time.
    /// </summary>
    public void updateDecriptCreater(int modelId)
    {
        foreach (var v in actorDcriptList)
        {
            if (v.id == modelId)
            {
                decriptCreate.text = v.decript;
            }
        }
        updateFlash();
    }

    /// <summary>
    /// Spends one of the rerolls, three at start; once none remain only a message appears.
    /// </summary>
    public void clickFlash()
    {
        if (flashnum > 0)
        {
            flashnum--;
            updateFlash();
        }
        else
        {
            MoveTextManager.Instance.Add2DTextDefault("刷新次数已经用完！",1);
        }
    }
    /// <summary>
    /// Rerolls until the four attributes sum to at most 35; each is 6 to 13, so sums run 24 to 52.
    /// 9, 9, 9, 8 gives 35 and is kept; 10, 9, 9, 8 gives 36 and is rolled again.
    /// </summary>
    private void updateFlash()
    {
      while (true)
        {
            if (getRand() > 35)
            {
                continue;
            }
            break;
        }

        attr1.text = a1.ToString();
        attr2.text = a2.ToString();
        attr3.text = a3.ToString();
        attr4.text = a4.ToString();
        flashNum1.text = flashnum.ToString();
    }

    /// <summary>
    /// Writes the four attributes as a side effect and returns their sum; the integer Range
    /// excludes its upper bound 14.
    /// </summary>
    private int getRand()
    {
        a1 = UnityEngine.Random.Range(6, 14);
        a2 = UnityEngine.Random.Range(6, 14);
        a3 = UnityEngine.Random.Range(6, 14);
        a4 = UnityEngine.Random.Range(6, 14);
        return a1 + a2 + a3 + a4;
    }
}

/// <summary>
/// Maps model IDs 1 to 4 to model names; any other ID falls back to model 1's name.
/// </summary>
public class ModelName
{
    public static string GetName(int modelID)
    {
        switch (modelID)
        {
            case 1:
                return "Hero_Boy1";
            case 2:
                return "Hero_Boy2";
            case 3:
                return "Hero_Girl1";
            case 4:
                return "Hero_Girl2";
            default:
                return "Hero_Boy1";
        }
    }
    /// <summary>
    /// Same mapping as GetName, as Resources paths under Roles.
    /// </summary>
    public static string GetResourceUrl(int modelID)
    {
        switch (modelID)
        {
            case 1:
                return "Roles/Hero_Boy1";
            case 2:
                return "Roles/Hero_Boy2";
            case 3:
                return "Roles/Hero_Girl1";
            case 4:
                return "Roles/Hero_Girl2";
            default:
                return "Roles/Hero_Boy1";
        }
    }
}

/// <summary>
/// Head icon sprite names for model IDs 1 to 4, with model 1's icon as the default.
/// </summary>
public class HeadIconName
{
    public static string GetName(int modelID)
    {
        switch (modelID)
        {
            case 1:
                return "boy1";
            case 2:
                return "boy2";
            case 3:
                return "girl1";
            case 4:
                return "girl2";
            default:
                return "boy1";
        }
    }
}

/// <summary>
/// Spawn parameters: index is the platform slot and equipList goes to Suit.Equip.
/// </summary>
public class InitRoleParam
{
    public int modelID;
    public int suitID;
    public int index;
    public int[] equipList;
}
