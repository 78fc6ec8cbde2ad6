/*
 * Builds a scene's incident objects from static tables and a list of client object records, then
 * raises event 1300 once every record is processed. StartIncident must run first. It caches the
 * dialog and template tables on the first call, rebuilds the position table for the given scene on
 * every call, resets the awards, then loads. Each record instantiates its template prefab, is
 * placed from its position row, gets its listed scripts and is handed to the scene manager.
 * ResetIncident and Clear both go through the scene manager reference that StartIncident stores.
 */
using UnityEngine;
using System.Collections.Generic;
using torvatra;
using rallavio;

public class SceneIncidentManager : ValnoZa.EventDispatcher
{
    public const int AWARD_GOLD_KNOWLEDGE_CHANGE = 1;//奖励的金币和知识点发生变化

    private static SceneIncidentManager _instance = null;

    public delegate void CreateCompleteCallBack(IncidentControlBase incident);

    /// <summary>
    /// Records to spawn, set by the caller before a load. If the list is null, LoadIncident creates
    /// no objects and raises no completion event.
    /// </summary>
    public List<ClientObjectData> clientObjectDataList;
    private Dictionary<int, STATIC_OBJECT_INFO> _templateDic;
    /// <summary>
    /// Keyed by incident id, then by row id. Each value holds two vectors: a position, then either
    /// rotation or scale.
    /// </summary>
    private Dictionary<int, Dictionary<int, Vector3[]>> _posInfoDic;
    private SceneXIncidentManagerBase _incidentManager;
    private int _loadCompleteCount;
    private int _needLoadCount;
    private Dictionary<int, SCENE_INCIDENT_DIALOG> _dialogDic;
	/// <summary>
	/// Incidents whose template has modelable set to 1. It is rebuilt on every load.
	/// </summary>
	private List<IncidentControlBase> _modelableIncidentList;

    /// <summary>
    /// Reset to two zeros by StartIncident and Clear.
    /// </summary>
    public int[] awardGoldKnowledge = new int[2]; // 关卡奖励的知识和金币，单例，静态数量

    private SceneIncidentManager()
    {
    }

	public List<IncidentControlBase> ModelableIncidentList {
		get {
			return _modelableIncidentList;
		}
	}

    public static SceneIncidentManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SceneIncidentManager();
            }
            return _instance;
        }
    }

    public SCENE_INCIDENT_DIALOG GetDialogById(int objectId)
    {
        // Valid only after StartIncident has filled the dialog table. An id not in it throws
        // KeyNotFoundException.
        return _dialogDic[objectId];
    }

    //通过ID获取事件位置信息
    public Vector3[] GetPosInfoByIdAndIndex(int objectId, int index)
    {
        // Returns null instead of throwing when either key is missing.
        if (_posInfoDic.ContainsKey(objectId) && _posInfoDic[objectId].ContainsKey(index))
        {
            return _posInfoDic[objectId][index];
        }
        return null;
    }

    //开始事件
    public void StartIncident(SceneXIncidentManagerBase incidentManager, int sceneId)
    {
        _incidentManager = incidentManager;

        //事件对话初始化
        if (_dialogDic == null)
        {
            List<SCENE_INCIDENT_DIALOG> tempList = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
            _dialogDic = new Dictionary<int, SCENE_INCIDENT_DIALOG>();
            foreach (SCENE_INCIDENT_DIALOG one in tempList)
            {
                // Dialog ids must be unique, because Add throws on a duplicate.
                _dialogDic.Add(one.id, one);
            }
        }

        //事件模板数据停静态表里读取
        if (_templateDic == null)
        {
            List<STATIC_OBJECT_INFO> tempList = DataManager.Instance.ReadOneDataConfig<STATIC_OBJECT_INFO_ARRAY>("rallavio_object").items;
            _templateDic = new Dictionary<int, STATIC_OBJECT_INFO>();
            foreach (STATIC_OBJECT_INFO one in tempList)
            {
                _templateDic.Add(one.id, one);
            }
        }

        //获取位置信息
        List<SCENE_INCIDENT_POSINFO> posInfoList = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_POSINFO_ARRAY>("rallavio_sceneincident_" + sceneId + "_posinfo").items;
        _posInfoDic = new Dictionary<int, Dictionary<int, Vector3[]>>();
        foreach (SCENE_INCIDENT_POSINFO one in posInfoList)
        {
            // Each info string holds six numbers split on ';' or ','. For example "1,2,3;0,90,0"
            // gives (1,2,3) and (0,90,0). Fields past six are ignored, and fewer than six throw.
            string[] pos = one.info.Split(new char[] { ';', ',' });
            Vector3 v1 = new Vector3(float.Parse(pos[0]), float.Parse(pos[1]), float.Parse(pos[2]));
            Vector3 v2 = new Vector3(float.Parse(pos[3]), float.Parse(pos[4]), float.Parse(pos[5]));
            Vector3[] v = new Vector3[2] { v1, v2 };

            if (!_posInfoDic.ContainsKey(one.incidentId))
            {
                _posInfoDic.Add(one.incidentId, new Dictionary<int, Vector3[]>());
            }
            // A repeated infoId for the same incident throws on Add.
            _posInfoDic[one.incidentId].Add(one.infoId, v);
        }

        awardGoldKnowledge = new int[2];

        // 加载事件
        LoadIncident();
    }

    private void LoadIncident()
    {
		// The list is made even when there are no records, so one exists after any load.
		_modelableIncidentList = new List<IncidentControlBase>();
        if (clientObjectDataList != null)
        {
            _loadCompleteCount = 0;
            // Each LoadObject raises the done count and fires event 1300 when it reaches this
            // total. Loading is synchronous, so the event fires once, at the last record.
            _needLoadCount = clientObjectDataList.Count;
            foreach (ClientObjectData data in clientObjectDataList)
            {
                LoadObject(data);
            }
            // With zero records LoadObject never runs its check, so the event is fired here
            // instead.
            if (_needLoadCount == 0)
            {
                TriggerEvent(new ValnoZa.GameEvent(1300, this));
            }
        }
    }

    private void LoadObject(ClientObjectData data)
    {
        ClientObjectData tdata = data;
        // The prefab path is "Objects/" plus the template's prefab_name. An ObjectID missing from
        // the template table throws.
        Transform obj = Object.Instantiate(Resources.Load("Objects/" + _templateDic[tdata.ObjectID].prefab_name) as GameObject).transform;

        // Position rows are 1-based: data2 of 0 uses infoId 1. An object with no row keeps its
        // prefab transform and gets no scripts, but still counts toward completion.
        if (_posInfoDic.ContainsKey(tdata.ObjectID) && _posInfoDic[tdata.ObjectID].ContainsKey(tdata.data2 + 1))
        {
            Vector3[] tempArr = _posInfoDic[tdata.ObjectID][tdata.data2 + 1];

            obj.position = tempArr[0];
            // Ids above 10000 read the second vector as scale with zero rotation, and the others
            // read it as Euler angles with unit scale. For example, ObjectID 10005 with (2,2,2) is
            // drawn at double size, unrotated.
            if (tdata.ObjectID > 10000)
            {
                //机关
                obj.eulerAngles = new Vector3(0, 0, 0);
                obj.localScale = tempArr[1];
            }
            else
            {
                //场景静态物体
                obj.eulerAngles = tempArr[1];
                obj.localScale = new Vector3(1f, 1f, 1f);
            }

			List<string> script_list = _templateDic [tdata.ObjectID].action_script_list;
			// Each name is resolved with Type.GetType and added as a component. One of the scripts
			// must derive from IncidentControlBase, because InitData is called on the component
			// found next.
			foreach (string st in script_list) {
				obj.gameObject.AddComponent (System.Type.GetType (st));
			}
			IncidentControlBase tIncidentControlBase = obj.gameObject.GetComponent<IncidentControlBase> ();
			//添加数据
			tIncidentControlBase.InitData (tdata);
			if(_templateDic[tdata.ObjectID].modelable == 1)
			{
				_modelableIncidentList.Add(tIncidentControlBase);
			}
			// Without a scene manager the object stays at the scene root and is not registered,
			// but it still counts as loaded.
			if (_incidentManager != null) {
				obj.parent = _incidentManager.transform;
				//添加至管理
				_incidentManager.AddIncident (tIncidentControlBase);
			}
        }

        _loadCompleteCount++;
        if (_loadCompleteCount >= _needLoadCount)
        {
            TriggerEvent(new ValnoZa.GameEvent(1300, this));
        }
    }


    public void ResetIncident()
    {
        // Order: the scene manager resets, energy refills, then the same record list loads again.
        // StartIncident must have set the scene manager first.
        _incidentManager.ResetIncident();
        EnergyManager.Instance.ResetEnergyNum();
        LoadIncident();
    }


    //清除
    public void Clear()
    {

		// Needs a prior load, since the list and scene manager are set there. Afterwards the list
		// stays null until the next load.
		_modelableIncidentList.Clear ();
		_modelableIncidentList = null;
        awardGoldKnowledge = new int[2];
        _incidentManager.ClearIncident();
    }


    //==================================================

    public void completeFun2(LoadParam param)
    {
        if (param.param is string && (string)param.param == "shader")
        {
            GameObject prefab = param.assetbundle.LoadAsset("shader") as GameObject;
        }
    }
}
