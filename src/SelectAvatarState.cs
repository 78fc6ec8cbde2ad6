/*
 * Game state for character selection, registered as a lazily created singleton under
 * GameState_SelectAvatar. Enter registers for the get, create and delete actor responses, then
 * loads scene 200. In the load callback it plays music 1, installs the selectRoleUI prefab, keeps
 * its CreateRole component and requests the role list. The packet handler shows floating text for
 * each result and forwards the data or the outcome to that component. OnEnterSceneCallback moves
 * to the main city state.
 */
using UnityEngine;
using ValnoZa;
using torvatra;
using UnityEngine.UI;

public class SelectAvatarState : IEventListener, IPacketReceiver, IGameState
{
    /// <summary>
    /// Set only in the scene-load callback, and every response case dereferences it, so it must
    /// exist before any response is handled.
    /// </summary>
    private CreateRole theUI;

    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            //GetRoleList
            case ClientCmd.CMD_RES_GET_ACTOR:
                // parse the responsing packet
                ResGetActor resGetActor = packet.readPBBody<ResGetActor>();
                // iRet 0 shows success text and passes listAcotr to the UI; any other value shows
                // the failure text only.
                if (resGetActor.iRet == 0)
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 60), "获取角色信息成功", MoveTextManager.Instance.defaultColor, 0.5f);
                    theUI.SetRoleInfoList(resGetActor.listAcotr);
                }
                else
                {
                    MoveTextManager.Instance.Add2DText(new Vector2(0, 60), "获取角色信息失败", MoveTextManager.Instance.defaultColor, 0.5f);
                }
                break;
            //CreateRole
            case ClientCmd.CMD_RES_CREATE_ACTOR:
                // The standby is hidden for every create response, whatever its result.
                UIManager.Instance.hideStandBy();
                // parse the responsing packet
                ResCreateActor resCreateActor = packet.readPBBody<ResCreateActor>();
                // 0 passes the new actor and create_index to the UI; 1, 2 and 3 each show their
                // message and call CreateNewRoleFail; any other code takes neither path.
                switch (resCreateActor.iRet)
                {
                    case 0:
                        theUI.CreateActorRes(theUI.create_index, resCreateActor.actorInfo);
                        break;
                    case 1:
                        MoveTextManager.Instance.Add2DText(new Vector2(0, 60), "创建角色信息失败", MoveTextManager.Instance.defaultColor, 0.5f);
                        theUI.CreateNewRoleFail();
                        break;
                    case 2:
                        MoveTextManager.Instance.Add2DText(new Vector2(0, 60), "您的角色数已达上限", MoveTextManager.Instance.defaultColor, 0.5f);
                        theUI.CreateNewRoleFail();
                        break;
                    case 3:
                        MoveTextManager.Instance.Add2DText(new Vector2(0, 60), "该角色名已存在", MoveTextManager.Instance.defaultColor, 0.5f);
                        theUI.CreateNewRoleFail();
                        break;
                }
                // The create button is re-enabled after every create response, including unlisted
                // codes.
                theUI.btn_createBt.interactable = true;
                break;
            case ClientCmd.CMD_RES_DELETE_ACTOR:
                UIManager.Instance.hideStandBy();
                ResDeleteActor resDeleteActor = packet.readPBBody<ResDeleteActor>();
                // reqDeleteRole receives true for iRet 0 and false for any other value.
                if (resDeleteActor.iRet == 0)
                {
                    MoveTextManager.Instance.Add2DTextDefault("已删除角色", 1);
                    theUI.reqDeleteRole(true);
                }
                else
                {
                    MoveTextManager.Instance.Add2DTextDefault("删除角色失败", 1);
                    theUI.reqDeleteRole(false);
                }
                break;
        }
    }

    bool IEventListener.HandleEvent(IEvent evt)
    {
        // Ignores every event.
        return false;
    }

    // Create instance for manager
    private static SelectAvatarState instance = null;
    public static SelectAvatarState Instance
    {
        get
        {
            // Make sure there is only one instance
            if (instance == null)
            {
                instance = new SelectAvatarState();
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

        GameStateManager.Instance.AddState(GAME_STATE_TYPE.GameState_SelectAvatar, Instance);
        return true;
    }
    public bool Enter(object[] param)
    {
        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_ACTOR, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_CREATE_ACTOR, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_DELETE_ACTOR, this);
        // GetRoleList is sent only from inside the callback, after theUI is assigned, so the list
        // response has a UI to fill.
        SceneManager.beginLoadScene(200,delegate (object o){
            AudioManager.Instance.playMusicByID(1);
            // The loaded object is handed to replaceObject, and its CreateRole component becomes
            // the target of all later responses.
            GameObject tempObj = ClientTool.load("Prefabs/ModulePrefabs/LoginModule/selectRoleUI", GlobalVar.center);
            theUI = tempObj.GetComponent<CreateRole>();
            UIManager.Instance.replaceObject(tempObj);
            GetRoleList();
        });
        return true;
    }

    protected void GetRoleList()
    {
        ReqGetActor req = new ReqGetActor();
        // The role list is requested for ClientHeader.UserID.
        req.UserID = ClientHeader.UserID;
        NetEngine.Instance.SendMsg<ReqGetActor>((ushort)ClientCmd.CMD_REQ_GET_ACTOR, req);
    }

    public bool Leave()
    {
        return true;
    }
    public void Release()
    {
    }
    public void SubmitCreateRole(string userName, string passwd)
    {
    }
    private void OnCreateRoleCallback()
    {
    }
    public void SubmitEnterScene(string userName, string passwd)
    {
    }
    private void OnEnterSceneCallback()
    {
        // The array's first element, true, is read by MainCityState.Enter as bLightOn, which
        // selects the standby-and-load-scene path.
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_MainCity, new object[] { true });
    }
}
