/*
 * Holds shared game-wide state and helpers in a lazily created singleton. This includes player
 * counts, map and user strings, a synchronized refresh queue and the name objects of other
 * players. Its methods act on the main city through fixed scene paths: toggling NPC exclamation
 * marks, walking the hero to an NPC and reporting that target to TaskManager, and clearing other
 * players. It also opens the award popup and sends the game back to the login state.
 */
using System.Collections.Generic;
using ValnoZa;
using UnityEngine;
using System.Collections;
using torvatra;


public class OtherManager : EventDispatcher
{
    private OtherManager()
    {

    }
    public int thisGameplayerNum = 0;
    public bool isScene5Date1 = false;
    /// <summary>
    /// Remembers the NPC passed to the last playerGotoNPC so that SendGotoNPC can report it.
    /// </summary>
    private int currentIndex = 0;
    private static OtherManager _instance = null;

    public static OtherManager Instance {
        get {
            if (null == _instance)
            {
                _instance = new OtherManager();
            }
            return _instance;
        }
    }

    public GameObject RandomItemBox = null;
    public bool isCreateMyself = false;
    public int mapID = 0;

    public string SingalMapName = string.Empty;
    public bool isOnlyUpdatePlayer = true;

    /// <summary>
    /// Name objects for other players; CleanOtherPlayer destroys each one and empties the list.
    /// </summary>
    public List<GameObject> OtherOnLineNames = new List<GameObject>();
    public string newRegName = string.Empty;
    public string userName = string.Empty;
    public string orderNumber = string.Empty;
    public string useItemID = string.Empty;
    public bool couldUseSkill = true;


    public float normalSpeed = 1.0f;

    public string serverName = string.Empty;



    //main reflesh tempList
    public Queue tempstrList = Queue.Synchronized(new Queue());  //刷新主页的队列，此队列中存放着，类型号，内容出处类型others,self,hb,question; 当前界面索引
    public void HideOtherPlayer()
    {
        // Hiding is done by destroying, so nothing is kept to show the players again.
        CleanOtherPlayer();

    }

    public void CleanOtherPlayer()
    {
        // Destroy is deferred to the end of the frame, so childCount does not shrink during the
        // loop and every child is visited. OtherPlayer is looked up again on each pass.
        for (int i = 0; i < GameObject.Find("OtherPlayer").transform.childCount; i++)
        {
            GameObject ss = GameObject.Find("OtherPlayer").transform.GetChild(i).gameObject;
            GameObject.Destroy(ss);
        }

        for (int j = 0; j < OtherOnLineNames.Count; j++)
        {
            GameObject.Destroy(OtherOnLineNames[j]);
        }
        OtherOnLineNames.Clear();
    }

    /// <summary>
    /// 晃动NPC感叹号
    /// </summary>
    public void showNpcShock(int index)
    {
        // Each NewerGuide value maps to one NPC under MainCity(Clone); any other index is ignored.
        // hideNpcShock uses the same paths.
        switch (index)
        {
            case (int)NewerGuide.Nyadianna:
                GameObject.Find("MainCity(Clone)/yadianna/tanhao").SetActive(true);
                break;
            case (int)NewerGuide.Npanda:
                GameObject.Find("MainCity(Clone)/xiongmao/tanhao").SetActive(true);
                break;
            case (int)NewerGuide.Nzhuobielin:
                GameObject.Find("MainCity(Clone)/zhuobielin/tanhao").SetActive(true);
                break;
            case (int)NewerGuide.Nhuatuo:
                GameObject.Find("MainCity(Clone)/huatuo/tanhao").SetActive(true);
                break;
            case (int)NewerGuide.Nlong:
                GameObject.Find("MainCity(Clone)/long/tanhao").SetActive(true);
                break;
            case (int)NewerGuide.Naiyinsitan:
                GameObject.Find("MainCity(Clone)/aiyinsitan/tanhao").SetActive(true);
                break;
            case (int)NewerGuide.Njiekechuanzhang:
                GameObject.Find("MainCity(Clone)/jiekechuanzhang/tanhao").SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 隐藏NPC感叹号
    /// </summary>
    public void hideNpcShock(int index)
    {
        switch (index)
        {
            case (int)NewerGuide.Nyadianna:
                GameObject.Find("MainCity(Clone)/yadianna/tanhao").SetActive(false);
                break;
            case (int)NewerGuide.Npanda:
                GameObject.Find("MainCity(Clone)/xiongmao/tanhao").SetActive(false);
                break;
            case (int)NewerGuide.Nzhuobielin:
                GameObject.Find("MainCity(Clone)/zhuobielin/tanhao").SetActive(false);
                break;
            case (int)NewerGuide.Nhuatuo:
                GameObject.Find("MainCity(Clone)/huatuo/tanhao").SetActive(false);
                break;
            case (int)NewerGuide.Nlong:
                GameObject.Find("MainCity(Clone)/long/tanhao").SetActive(false);
                break;
            case (int)NewerGuide.Naiyinsitan:
                GameObject.Find("MainCity(Clone)/aiyinsitan/tanhao").SetActive(false);
                break;
            case (int)NewerGuide.Njiekechuanzhang:
                GameObject.Find("MainCity(Clone)/jiekechuanzhang/tanhao").SetActive(false);
                break;

        }
    }

    public Vector3 GetNpcPos(int index)
    {
        // Five NPCs have fixed coordinates that match those in playerGotoNPC. aiyinsitan and
        // jiekechuanzhang are read from their current transforms, and any other value gives the
        // zero vector.
        switch (index)
        {
            case (int)NewerGuide.Nyadianna:
                return new Vector3(-3.402f, 4.171f, -8.031f);
            case (int)NewerGuide.Npanda:
                return new Vector3(9.749f, 2.829f, -0.36f);
            case (int)NewerGuide.Nzhuobielin:
                return new Vector3(1.798f, 2.75f, -2.098f);
            case (int)NewerGuide.Nhuatuo:
                return new Vector3(-10.885f, 0.73f, 11.005f);
            case (int)NewerGuide.Nlong:
                return new Vector3(-17.9f, 0.21f, -17.608f);
            case (int)NewerGuide.Naiyinsitan:
                return GameObject.Find("MainCity(Clone)/aiyinsitan").transform.position;
            case (int)NewerGuide.Njiekechuanzhang:
                return GameObject.Find("MainCity(Clone)/jiekechuanzhang").transform.position;
            default:
                return new Vector3(0, 0, 0);
        }
    }

    public void playerGotoNPC(int index)
    {
        // Stored before the switch, so it keeps even an index that matches no case.
        currentIndex = index;
        switch (index)
        {
            case (int)NewerGuide.Nyadianna:
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(new Vector3(-3.402f,4.171f,- 8.031f));
                break;
            case (int)NewerGuide.Npanda:
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(new Vector3(9.749f,2.829f,- 0.36f));
                break;
            case (int)NewerGuide.Nzhuobielin:
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(new Vector3(1.798f, 2.75f, -2.098f));
                break;
            case (int)NewerGuide.Nhuatuo:
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(new Vector3(-10.885f, 0.73f, 11.005f));
                break;
            case (int)NewerGuide.Nlong:
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(new Vector3(-17.9f, 0.21f, -17.608f));
                break;
            case (int)NewerGuide.Naiyinsitan:
                // StopMove is called before the position is read, so the hero heads for where the
                // NPC stopped.
                GameObject.Find("MainCity(Clone)/aiyinsitan").GetComponent<NPCAiyinsitan>().StopMove();
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(GameObject.Find("MainCity(Clone)/aiyinsitan").transform.position);
                break;
            case (int)NewerGuide.Njiekechuanzhang:
                GameObject.Find("MainCity(Clone)/jiekechuanzhang").GetComponent<NPCJiekechuanzhang>().StopMove();
                GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer").GetComponent<MoveController>().NavToPoint(GameObject.Find("MainCity(Clone)/jiekechuanzhang").transform.position);
                break;
        }
    }

    public void SendGotoNPC(string str)
    {
        // Reports currentIndex, so this must follow the playerGotoNPC call for the intended NPC.
        TaskManager.Instance.taskGoCallBack(currentIndex);
    }


    public int channelID = 14;

    public void ShowAwardBox(List<ClientAwardInfo> clientAwardInfoList)
    {
        GameObject rank = ClientTool.PureLoad("Prefabs/PublicPrefabs/ShowAwardUI");
        Transform panel = GameObject.Instantiate(rank).transform;
        // Parented with worldPositionStays false, then set to unit scale at the local origin
        // before Init fills it from the list.
        panel.SetParent(GlobalVar.center.transform, false);
        panel.localScale = Vector3.one;
        panel.localPosition = Vector3.zero;
        panel.GetComponent<ShowAwardUI>().Init(clientAwardInfoList);
    }

    public void AgainLogin()
    {
        // Login restarts in this order: LoginState is initialized and its userEnter is added as a
        // timer update handler. AssetLoader.pop is called, the state machine moves to login, and
        // other players are cleared.
        LoginState.Instance.Initialize();
        Foundation.Facade.g_timer.AddUpdateHandler(new Foundation.Utils.XTimer.UpdateHandler(LoginState.Instance.userEnter));
        AssetLoader.Instance.pop();
        GameStateManager.Instance.GotoState(GAME_STATE_TYPE.GameState_Login, null);
        Instance.CleanOtherPlayer();
    }
}
