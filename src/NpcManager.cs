/*
 * Singleton that owns the task NPC table and the one NPC dialogue window. init must run first: it
 * loads the table from config and registers for two network commands. openNpcDiaLogue looks up a
 * task's dialogue. It either builds a fresh dialogue UI and feeds it, or goes straight to the task
 * UI. NpcDialogue calls destroyNpcDialogue back when its text runs out.
 */
using System.Collections.Generic;
using UnityEngine;
using rallavio;
using torvatra;

public class NpcManager :ValnoZa.EventDispatcher, IPacketReceiver
{
    private static NpcManager _instance;
    public List<STATIC_TASK_NPC> _taskNpcList;
    private GameObject _npcGameObj; //NPC对话框GameObj
    public NpcDialogue _NpcDialogueUI;//NPC对话UI
    public static NpcManager Instance
    {
        get
        {
            if (_instance==null)
            {
                _instance = new NpcManager();
            }
            return _instance;
        }
    }
    public void init()
    {
        _taskNpcList = DataManager.Instance.ReadOneDataConfig<STATIC_TASK_NPC_ARRAY>("rallavio_task_npc").items;
        NetEngine net = NetEngine.Instance;
        net.addPacketReceiver(ClientCmd.CMD_RES_GET_EXPLORELIST, this);
        net.addPacketReceiver(ClientCmd.CMD_RES_EXPLORE_OPEN, this);
    }
    /// <summary>
    /// 加载UI
    /// </summary>
    public void loadNpcDialogue() {
        // Any existing window is destroyed first, so at most one dialogue exists at a time.
        destroyNpcDialogue();
        GameObject uiPrefab = AssetLoader.Instance.purePrefab("Prefabs/PublicPrefabs/NpcDialogue");
        _npcGameObj = GameObject.Instantiate(uiPrefab.transform).gameObject;
        // Passing false keeps the prefab's local layout under the top layer.
        _npcGameObj.transform.SetParent(GlobalVar.top_layer.transform, false);
        _NpcDialogueUI = _npcGameObj.transform.GetComponent<NpcDialogue>();
    }
    /// <summary>
    /// 销毁UI
    /// </summary>
    public void destroyNpcDialogue()
    {
        if (_npcGameObj)
        {
            GameObject.Destroy(_npcGameObj);
            _npcGameObj = null;
            _NpcDialogueUI = null;
        }
    }
    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {

    }
    /// <summary>
    /// 加载NPC对白
    /// </summary>
    /// <param name="taskid"></param>
    public void openNpcDiaLogue(int taskid,int npcIndex)
    {
        // Only the first entry with this task id is used. If no entry matches, nothing opens.
        for (int i = 0; i < _taskNpcList.Count; i++)
        {
            if (_taskNpcList[i].id==taskid)
            {
                // An empty or whitespace-only dialogue skips the window and opens the task list
                // directly.
                if (_taskNpcList[i].dialogue.Trim().Length>0)
                {
                    loadNpcDialogue();
                    _NpcDialogueUI.setDialogue(_taskNpcList[i].dialogue.Trim());
                    _NpcDialogueUI.setHeadIcon(npcIndex);
                }
                else
                {
                    TaskManager.Instance.openTaskUI();
                }
                break;
            }
        }
    }
    /// <summary>
    /// 更具任务id取得npc序号
    /// </summary>
    /// <param name="taskid"></param>
    /// <returns></returns>
    public int getNpcIndexByTaskId(int taskid)
    {
        for (int i = 0; i < _taskNpcList.Count; i++)
        {
            if (_taskNpcList[i].id == taskid)
            {
                return _taskNpcList[i].index;
            }
        }
        // 0 is returned when no entry matches.
        return 0;
    }
}
