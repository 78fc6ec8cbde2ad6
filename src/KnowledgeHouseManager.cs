/*
 * Client-side store and network handler for the knowledge collection: it keeps the player's
 * knowledge entries, their read, finish and store flags, their gold counters and reward data in
 * step with the server. Setup registers this singleton for eight response commands, builds empty
 * collections and sends the first list and reward-data requests; replies then arrive in
 * onPacketArrived, which fills or patches that state. Each entry is held twice: in _allDataDic by
 * id, and in _dataDic lists keyed by subject, plus key 0 for unread and key 100 for stored
 * entries, which SetHasRead and SetIsStore keep matched. Static config tables are read lazily and
 * cached per subject and classification. A set of coroutines fetches a token, turns text into
 * speech saved to a local file and plays it back.
 */
using ValnoZa;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LitJson;
using rallavio;
using torvatra;

public class KnowledgeHouseManager : EventDispatcher, IPacketReceiver
{
    /// <summary>
    /// Signature of the callback UseBaiduTTS_REST invokes after the synthesized audio file has been
    /// written.
    /// </summary>
    public delegate void REQUEST_TTS_COMPLETE();

    /// <summary>
    /// Clips played by ReadBaiduTTS_REST, keyed by the id passed there; Add throws if the same id
    /// is played into it twice.
    /// </summary>
    public Dictionary<int, AudioClip> audioClipDic = new Dictionary<int, AudioClip>();

    /// <summary>
    /// Index config rows by id, built by LoadKnowledgeIndexInfo; null until Setup runs.
    /// </summary>
    private Dictionary<int, KNOWLEDGE_HOUSE_INDEX_INFO> _indexDic;

    /// <summary>
    /// Index rows with id 100 or more, grouped by id / 100: row 1203 is listed under subject 12.
    /// </summary>
    private Dictionary<int, List<KNOWLEDGE_HOUSE_INDEX_INFO>> _classifyAllDic;
    /// <summary>
    /// Knowledge config cache nested subject, then classification, then knowledge id;
    /// LoadKnowledgeInfobyClassifyId fills it one classification file at a time.
    /// </summary>
    private Dictionary<int, Dictionary<int, Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>>> _knowledgeInfoDic = new Dictionary<int, Dictionary<int, Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>>>();

    /// <summary>
    /// Entry lists by subject; key 0 also holds every unread entry and key 100 every stored one, so
    /// one entry can sit in up to three lists.
    /// </summary>
    private Dictionary<int, List<KnowledgeHouseData>> _dataDic;

    /// <summary>
    /// Every entry by id; the source for totals, and AddOneData uses it to drop duplicate ids.
    /// </summary>
    private Dictionary<int, KnowledgeHouseData> _allDataDic;

    public ResDailyLearningAwardData dailyAwardData;
    public ResRandomLearningAwardData randomAwardData;

    /// <summary>
    /// Award config rows by id; stays null until LoadAwardTemplateInfo runs, which its load-once
    /// check relies on.
    /// </summary>
    Dictionary<int, KNOWLEDGE_HOUSE_AWARD_CONFIG> _awardConfigDic;
    /// <summary>
    /// Random award rows grouped by their id; several rows may share one id.
    /// </summary>
    private Dictionary<int, List<KNOWLEDGE_HOUSE_RND_AWD_GRP>> _randomAwardDic;

    /// <summary>
    /// Knowledge id to related index id; starts empty so GetRelateInfoByKnowledgeId works before
    /// LoadRelateInfo fills it.
    /// </summary>
    private Dictionary<int, int> _relateDic = new Dictionary<int, int>();

    /// <summary>
    /// Parsed token reply from InitBaiduTTS_REST; UseBaiduTTS_REST does nothing while it is null.
    /// </summary>
    public JsonData ttsData;

    public KnowledgeHouseMainView _knowledgeHouseMainViewUI;

    /// <summary>
    /// Private so the only instance comes from Instance.
    /// </summary>
    private KnowledgeHouseManager()
    {

    }

    private static KnowledgeHouseManager instance = null;

    /// <summary>
    /// Set when an accepted update arrives while isGetAwardBtnClickHandlerClick is set; never
    /// cleared in this class.
    /// </summary>
    public bool isUpdateSendGetAwardGold;
    /// <summary>
    /// Never set true in this class; the CMD_RES_UPDATE_LEARNING case consumes it.
    /// </summary>
    public bool isGetAwardBtnClickHandlerClick;

    /// <summary>
    /// Dispatches each registered reply by command; every case reads its own protobuf body type, so
    /// a case must match the command Setup registered for it.
    /// </summary>
    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch ((ClientCmd)cmd)
        {
            case ClientCmd.CMD_RES_GET_LEARNING_LIST:
                ResGetLearningList resGetList = packet.readPBBody<ResGetLearningList>();
                RequiredListDataHandler(resGetList.LearningList);
                break;
            case ClientCmd.CMD_RES_ADD_LEARNING:
                ResAddLearning resAdd = packet.readPBBody<ResAddLearning>();
                // A successful add creates a fresh unread entry with zero gold; AddOneData ignores
                // an id already held. The red point is refreshed whatever iRet is.
                if (resAdd.iRet == 0)
                {
                    KnowledgeHouseData data = new KnowledgeHouseData();
                    data.id = resAdd.LearningID;
                    data.isRead = false;
                    data.goldHasGot = 0;
                    data.goldCanGet = 0;
                    AddOneData(data);
                }
                Instance.updateRedPoint();
                break;
            case ClientCmd.CMD_RES_UPDATE_LEARNING:
                ResUpdateLearning resUpdateLearning = packet.readPBBody<ResUpdateLearning>();
                if (resUpdateLearning.iRet == 0)
                {
                    // Only a pending award click is turned into isUpdateSendGetAwardGold; a failed
                    // update leaves both flags unchanged.
                    if (isGetAwardBtnClickHandlerClick)
                    {
                        isUpdateSendGetAwardGold = true;
                        isGetAwardBtnClickHandlerClick = false;
                    }
                }
                break;
            case ClientCmd.CMD_RES_TAKE_LEARNING_GOLD:
                ResGetLearningGold resGetLearningGold = packet.readPBBody<ResGetLearningGold>();
                if (resGetLearningGold.iRet == 0)
                {
                    // Moves the granted gold from can-get to has-got: canGet 30 and hasGot 0 with
                    // Gold 10 become 20 and 10. An unknown id still shows the success text.
                    KnowledgeHouseData data = GetOneDataById(resGetLearningGold.LearningID);
                    if (data != null)
                    {
                        data.goldHasGot += resGetLearningGold.Gold;
                        data.goldCanGet -= resGetLearningGold.Gold;
                    }
                    MoveTextManager.Instance.Add2DTextDefault("领取金币成功", 1f);
                }
                break;
            case ClientCmd.CMD_RES_DAILY_LEARNING_AWARD_DATA:
                ResDailyLearningAwardData resDailyAwardData = packet.readPBBody<ResDailyLearningAwardData>();
                dailyAwardData = resDailyAwardData;
                break;
            case ClientCmd.CMD_RES_GET_DAILY_LEARNING_AWARD:
                ResGetDailyLearningAward resGetDailyAward = packet.readPBBody<ResGetDailyLearningAward>();
                if (resGetDailyAward.iRet == 0)
                {
                    // The count shown is the RestCount stored before the assignment below replaces
                    // it with the reply's value.
                    MoveTextManager.Instance.Add2DTextDefault("恭喜获得" + dailyAwardData.RestCount + "条新学识", 1f);
                }
                // Runs whatever iRet is, so a refused claim still refreshes the remaining count
                // that the overview view polls.
                dailyAwardData.RestCount = resGetDailyAward.RestCount;
                break;
            case ClientCmd.CMD_RES_RANDOM_LEARNING_AWARD_DATA:
                ResRandomLearningAwardData resRandomLearningAward = packet.readPBBody<ResRandomLearningAwardData>();
                randomAwardData = resRandomLearningAward;
                break;
            case ClientCmd.CMD_RES_GET_RANDOM_LEARNING_AWARD:
                ResGetRandomLearningAward resGetLearningAward = packet.readPBBody<ResGetRandomLearningAward>();
                if (resGetLearningAward.iRet == 0)
                {
                    // The message is chosen from the request echoed in the reply: gold, or an item
                    // looked up by Value in the bag templates, with a generic text when no
                    // template is found.
                    if (resGetLearningAward.Req.iRet == ReqGetRandomLearningAward.enRetEnum.enRetEnum_Gold)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("领取金币成功", 1f);
                    }
                    else
                    {
                        STATIC_ITEM_INFO g_STATIC_ITEM_INFO = BagManager.Instance.GetTemplateInfoById(resGetLearningAward.Req.Value);
                        if (g_STATIC_ITEM_INFO != null)
                        {
                            MoveTextManager.Instance.Add2DTextDefault("已获得：" + g_STATIC_ITEM_INFO.name, 1f);
                        }
                        else
                        {
                            MoveTextManager.Instance.Add2DTextDefault("领取道具成功", 1f);
                        }                            
                    }                   
                }
                else if (resGetLearningAward.iRet == ResGetRandomLearningAward.enRetCode.enRetCode_Limit)
                {
                    MoveTextManager.Instance.Add2DTextDefault("已达到每日获得上限", 1f);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Must run before any getter, because InitData creates _allDataDic and _dataDic; receivers are
    /// registered first so replies to the requests InitData sends have a handler.
    /// </summary>
    public void Setup()
    {
        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_LEARNING_LIST, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_ADD_LEARNING, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_UPDATE_LEARNING, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_TAKE_LEARNING_GOLD, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_DAILY_LEARNING_AWARD_DATA, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_DAILY_LEARNING_AWARD, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_RANDOM_LEARNING_AWARD_DATA, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_GET_RANDOM_LEARNING_AWARD, this);

        InitData();
        LoadKnowledgeIndexInfo();
    }

    /// <summary>
    /// Type 1 means gold and anything else means item; returns the Value of the first matching
    /// entry in randomAwardData, or 0 when none matches.
    /// </summary>
    public int GetRandomAwardHasGotByType(int type)
    {
        List<LearningRandomAwardInfo> list = randomAwardData.InfoList;
        LearningRandomAwardInfo.enRetEnum enRetEnum;
        if (type == 1)
        {
            enRetEnum = LearningRandomAwardInfo.enRetEnum.enRetEnum_Gold;
        }
        else
        {
            enRetEnum = LearningRandomAwardInfo.enRetEnum.enRetEnum_Item;
        }
        int _hasGetedValue = 0;
        foreach (LearningRandomAwardInfo item in list)
        {
            if (item.iRet == enRetEnum)
            {
                _hasGetedValue =  item.Value;
                break;
            }
        }
        return _hasGetedValue;
    }

    /// <summary>
    /// Returns null for ids neither received from the server nor added locally.
    /// </summary>
    public KnowledgeHouseData GetOneDataById(int id)
    {
        KnowledgeHouseData v = null;
        if (_allDataDic.ContainsKey(id))
        {
            v =  _allDataDic[id];
        }
        return v;
    }

    /// <summary>
    /// Only the first call sends the read flag; every call marks the entry read locally and drops
    /// it from unread bucket 0, which lowers the red point count.
    /// </summary>
    public void SetHasRead(KnowledgeHouseData info)
    {        
        if (!info.isRead)
        {
            SendChangeReadStatus(info.id); //发送服务器改变状态
        }
        info.isRead = true;
        if (_dataDic.ContainsKey(0) && _dataDic[0].Contains(info))
        {
            _dataDic[0].Remove(info);
        }
    }

    public void SetIsStore(KnowledgeHouseData info)
    {
        // The request carries the new state, worked out before the local flip: a stored entry
        // sends 0 and an unstored one sends 1. Bucket 100 then gains or loses the entry.
        SendChangeIsStore(info.id, info.isStore ? 0 : 1); //发送服务器改变状态
        info.isStore = !info.isStore; 
        if (info.isStore)
        {
            if (!_dataDic.ContainsKey(100))
            {
                _dataDic.Add(100, new List<KnowledgeHouseData>());
            }
            _dataDic[100].Add(info);
        }
        else
        {
            if (_dataDic.ContainsKey(100) && _dataDic[100].Contains(info))
            {
                _dataDic[100].Remove(info);
            }
        }
    }    

    /// <summary>
    /// Sends ReadFinish only on the first call; unlike SetHasRead it changes no bucket.
    /// </summary>
    public void SetReadFinish(KnowledgeHouseData info)
    {
        if (!info.isReadFinish)
        {
            SendChangeReadFinish(info.id); //发送服务器改变状态
        }
        info.isReadFinish = true;
    }

    public int GetTotalCount()
    {
        return _allDataDic.Count;
    }

    /// <summary>
    /// Counts entries whose isReadFinish equals the argument: true gives finished entries, false
    /// unfinished ones.
    /// </summary>
    public int GetTotalReadOrUnReadCount(bool isReadFinish)
    {
        int count = 0;
        foreach (KnowledgeHouseData item in _allDataDic.Values)
        {
            if (item.isReadFinish == isReadFinish)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Sums goldUpperLimit - goldHasGot over all entries: limits 50 and 30 with 20 and 30 already
    /// got give 30.
    /// </summary>
    public int GetTotalCanAcquireGold()
    {
        int total = 0;
        foreach (KnowledgeHouseData item in _allDataDic.Values)
        {
            total += (item.goldUpperLimit - item.goldHasGot);
        }
        return total;
    }

    /// <summary>
    /// An unknown subject gets a new empty list that is not stored; a found list is the live
    /// bucket, so changing it changes manager state.
    /// </summary>
    public List<KnowledgeHouseData> GetDataListBySubjectId(int subjectId)
    {
        if (_dataDic.ContainsKey(subjectId))
        {
            return _dataDic[subjectId];
        }
        else
        {
            return new List<KnowledgeHouseData>();
        }
    }

    /// <summary>
    /// Returns the first unfinished entry in the subject's list, skipping the one with showData's
    /// id so the caller gets a different entry; null when there is none.
    /// </summary>
    public KnowledgeHouseData GetUnreadFinishKnowledgeBySubjectId(int subjectId, KnowledgeHouseData showData = null)
    {
        List<KnowledgeHouseData> list = GetDataListBySubjectId(subjectId);
        KnowledgeHouseData data = null;
        foreach (KnowledgeHouseData item in list)
        {
            if (!item.isReadFinish)
            { 
                if (showData == null || item.id != showData.id)
                {
                    data = item;
                    break;
                }
            }
        }
        return data;
    }

    public int GetUnreadFinishCountBySubjectId(int subjectId)
    {
        List<KnowledgeHouseData> list = GetDataListBySubjectId(subjectId);
        int total = 0;
        foreach (KnowledgeHouseData item in list)
        {
            if (!item.isReadFinish)
            {
                total++;
            }
        }
        return total;
    }

    /// <summary>
    /// Always scans unread bucket 0, whatever subjectId is; 0 returns the whole unread count, and
    /// any other value counts unread entries whose subjectInfo.id matches.
    /// </summary>
    public int GetUnreadCountBySubjectId(int subjectId)
    {
        List<KnowledgeHouseData> list = GetDataListBySubjectId(0);
        int total = 0;
        if (subjectId == 0)
        {
            total = list.Count;
        }
        else
        {           
            foreach (KnowledgeHouseData item in list)
            {
                if(item.subjectInfo.id == subjectId)
                {
                    total++;
                }
            }
        }
        return total;
    }

    public KNOWLEDGE_HOUSE_INDEX_INFO GetIndexInfoById(int indexId)
    {
        if (_indexDic.ContainsKey(indexId))
        {
            return _indexDic[indexId];
        }
        return null;
    }

    public KNOWLEDGE_HOUSE_KNOWLEDGE_INFO GetKnowledgeInfoById(int id)
    {
        // Derives both outer keys from the id's digits, matching how LoadKnowledgeInfobyClassifyId
        // stores them: id 12345678 gives subject 12 and classification 1234, and 1234 / 100 is 12.
        // Returns null unless that classification file is loaded.
        int _subjectId = id / 1000000;
        int _classifyId = id / 10000;
        if (_knowledgeInfoDic.ContainsKey(_subjectId) && _knowledgeInfoDic[_subjectId].ContainsKey(_classifyId) && _knowledgeInfoDic[_subjectId][_classifyId].ContainsKey(id))
        {
            return _knowledgeInfoDic[_subjectId][_classifyId][id];
        }
        return null;
    }

    private void LoadKnowledgeIndexInfo()
    {
        // Rebuilds both index maps from one config table; a duplicate id makes Dictionary.Add
        // throw. Rows under 100 go into _indexDic only.
        _indexDic = new Dictionary<int, KNOWLEDGE_HOUSE_INDEX_INFO>();
        _classifyAllDic = new Dictionary<int, List<KNOWLEDGE_HOUSE_INDEX_INFO>>();
        List<KNOWLEDGE_HOUSE_INDEX_INFO> list = DataManager.Instance.ReadOneDataConfig<KNOWLEDGE_HOUSE_INDEX_INFO_ARRAY>("rallavio_knowledge_house_index_info").items;
        foreach (KNOWLEDGE_HOUSE_INDEX_INFO item in list)
        {
            int i = item.id;
            if (i >= 100)
            {
                int subjectId = i / 100;
                if (!_classifyAllDic.ContainsKey(subjectId))
                {
                    _classifyAllDic.Add(subjectId, new List<KNOWLEDGE_HOUSE_INDEX_INFO>());
                }
                _classifyAllDic[subjectId].Add(item);

            }
            _indexDic.Add(i, item);
        }
    }

    public void LoadKnowledgeInfoBySubjectId(int subjectId)
    {

        // Keys 0 and 100 are the unread and stored buckets, not config subjects, so they load the
        // classification of each entry they hold; real subjects load every classification in the
        // index, and an unknown subject loads nothing.
        if (subjectId == 0 || subjectId == 100)
        {
            List<KnowledgeHouseData> list = GetDataListBySubjectId(subjectId);
            foreach (KnowledgeHouseData item in list)
            {
                LoadKnowledgeInfobyClassifyId(item.classifyInfo.id);
            }
        }
        else
        {
            if (!_classifyAllDic.ContainsKey(subjectId))
            {
                return;
            }
            List<KNOWLEDGE_HOUSE_INDEX_INFO> list = _classifyAllDic[subjectId];

            foreach (KNOWLEDGE_HOUSE_INDEX_INFO item in list)
            {
                LoadKnowledgeInfobyClassifyId(item.id);
            }
        }
    }

    public void LoadKnowledgeInfobyClassifyId(int classifyId)
    {
        Debug.Log(classifyId);
        // The classification is cached under subject classifyId / 100, and a classification
        // already present is not read again.
        int k = classifyId / 100;
        if (!_knowledgeInfoDic.ContainsKey(k))
        {
            _knowledgeInfoDic.Add(k, new Dictionary<int, Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>>());
        }

        Dictionary<int, Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>> dic = _knowledgeInfoDic[k];
        if (dic.ContainsKey(classifyId))
        {
            return;
        }

        // The config name is built from the classification id, one file per classification; a
        // duplicate knowledge id in it throws from Add.
        List<KNOWLEDGE_HOUSE_KNOWLEDGE_INFO> list = DataManager.Instance.ReadOneDataConfig<KNOWLEDGE_HOUSE_KNOWLEDGE_INFO_ARRAY>("rallavio_knowledge_house_" + classifyId.ToString()).items;
        Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO> dic1 = new Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>();
        foreach (KNOWLEDGE_HOUSE_KNOWLEDGE_INFO item in list)
        {
            dic1.Add(item.id, item);
        }

        dic.Add(classifyId, dic1);
    }

    /// <summary>
    /// Replaces _relateDic with the relate table; duplicate ids throw from Add.
    /// </summary>
    private void LoadRelateInfo()
    {
        List<KNOWLEDGE_HOUSE_RELATE_INDEX> list = DataManager.Instance.ReadOneDataConfig<KNOWLEDGE_HOUSE_RELATE_INDEX_ARRAY>("rallavio_knowledge_house_relate_index").items;
        _relateDic = new Dictionary<int, int>();
        foreach (KNOWLEDGE_HOUSE_RELATE_INDEX item in list)
        {
            _relateDic.Add(item.id, item.relateId);
        }
    }

    /// <summary>
    /// Loads both award tables once; after the first call the non-null _awardConfigDic makes later
    /// calls return at once.
    /// </summary>
    public void LoadAwardTemplateInfo()
    {
        if (_awardConfigDic != null)
        {
            return;
        }

        _awardConfigDic = new Dictionary<int, KNOWLEDGE_HOUSE_AWARD_CONFIG>();
        List<KNOWLEDGE_HOUSE_AWARD_CONFIG> list = DataManager.Instance.ReadOneDataConfig<KNOWLEDGE_HOUSE_AWARD_CONFIG_ARRAY>("rallavio_knowledge_house_award_config").items;
        foreach (KNOWLEDGE_HOUSE_AWARD_CONFIG item in list)
        {
            _awardConfigDic.Add(item.id, item);
        }

        _randomAwardDic = new Dictionary<int, List<KNOWLEDGE_HOUSE_RND_AWD_GRP>>();
        List<KNOWLEDGE_HOUSE_RND_AWD_GRP> list2 = DataManager.Instance.ReadOneDataConfig<KNOWLEDGE_HOUSE_RND_AWD_GRP_ARRAY>("rallavio_knowledge_house_random_award_group").items;
        foreach (KNOWLEDGE_HOUSE_RND_AWD_GRP item in list2)
        {
            int i = item.id;
            if (!_randomAwardDic.ContainsKey(i))
            {
                _randomAwardDic.Add(i, new List<KNOWLEDGE_HOUSE_RND_AWD_GRP>());
            }
            _randomAwardDic[i].Add(item);
        }
    }

    /// <summary>
    /// Returns the row's param, or 0 when the tables are not loaded or the id is absent.
    /// </summary>
    public int GetAwardConfigById(int id)
    {
        if (_awardConfigDic != null && _awardConfigDic.ContainsKey(id))
        {
            return _awardConfigDic[id].param;
        }
        return 0;
    }

    /// <summary>
    /// Returns a new empty list when the tables are not loaded or the type has no group.
    /// </summary>
    public List<KNOWLEDGE_HOUSE_RND_AWD_GRP> GetAwardListTemplateById(int type)
    {
        if (_randomAwardDic != null && _randomAwardDic.ContainsKey(type))
        {
            return _randomAwardDic[type];
        }
        return new List<KNOWLEDGE_HOUSE_RND_AWD_GRP>();
    }

    /// <summary>
    /// Returns the related index id as text and the knowledge name, or "0" and an empty string when
    /// the id has no relation; the name comes from the loaded knowledge cache.
    /// </summary>
    public string[] GetRelateInfoByKnowledgeId(int knowledgeId)
    {
        string[] infoList = new string[] { "0", string.Empty };
        int indexId = 0;
        if (_relateDic.TryGetValue(knowledgeId, out indexId))
        {
            KNOWLEDGE_HOUSE_KNOWLEDGE_INFO info = GetKnowledgeInfoById(knowledgeId);
            infoList[0] = indexId.ToString();
            infoList[1] = info.name;
        }
        return infoList;
    }

    private void InitData()
    {
        // Collections and empty award objects exist before the requests go out, so getters and the
        // overview view can run before any reply arrives.
        _dataDic = new Dictionary<int, List<KnowledgeHouseData>>();
        _allDataDic = new Dictionary<int, KnowledgeHouseData>();
        dailyAwardData = new ResDailyLearningAwardData();
        randomAwardData = new ResRandomLearningAwardData();
        ReqGetLearningList reqGetLearningList = new ReqGetLearningList();
        reqGetLearningList.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg<ReqGetLearningList>((ushort)ClientCmd.CMD_REQ_GET_LEARNING_LIST, reqGetLearningList);
        SendReqDailyAwardData();
        ReqRandomLearningAwardData reqRandomAwardData = new ReqRandomLearningAwardData();
        reqRandomAwardData.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg<ReqRandomLearningAwardData>((ushort)ClientCmd.CMD_REQ_RANDOM_LEARNING_AWARD_DATA, reqRandomAwardData);
    }

    public void SendReqDailyAwardData()
    {
        ReqDailyLearningAwardData reqDailyAwardData = new ReqDailyLearningAwardData();
        reqDailyAwardData.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg<ReqDailyLearningAwardData>((ushort)ClientCmd.CMD_REQ_DAILY_LEARNING_AWARD_DATA, reqDailyAwardData);
    }

    /// <summary>
    /// A null list is ignored; each LearningInfo becomes an entry, and ids already held are
    /// skipped.
    /// </summary>
    private void RequiredListDataHandler(List<LearningInfo> infoList)
    {
        if (infoList == null)
        {
            return;
        }
        foreach (LearningInfo item in infoList)
        {
            KnowledgeHouseData data = new KnowledgeHouseData();
            LearningInfoToData(item, data);
            AddOneData(data);
        }
    }

    /// <summary>
    /// The first entry for an id wins, and later ones are dropped without updating fields. The
    /// entry joins its subject list, unread bucket 0 when not read, and stored bucket 100 when
    /// stored.
    /// </summary>
    private void AddOneData(KnowledgeHouseData data)
    {
        if (_allDataDic.ContainsKey(data.id))
        {
            return;
        }
        _allDataDic.Add(data.id, data);
        int i = data.subjectId;
        if (!_dataDic.ContainsKey(i))
        {
            _dataDic.Add(i, new List<KnowledgeHouseData>());
        }
        _dataDic[i].Add(data);
        if (!data.isRead)
        {
            if (!_dataDic.ContainsKey(0))
            {
                _dataDic.Add(0, new List<KnowledgeHouseData>());
            }
            _dataDic[0].Add(data);
        }
        if (data.isStore)
        {
            if (!_dataDic.ContainsKey(100))
            {
                _dataDic.Add(100, new List<KnowledgeHouseData>());
            }
            _dataDic[100].Add(data);
        }
    }

    /// <summary>
    /// Copies the server flags and gold counters; fields not set here keep their KnowledgeHouseData
    /// defaults.
    /// </summary>
    private void LearningInfoToData(LearningInfo info, KnowledgeHouseData data)
    {
        data.id = info.LearningID;
        data.isRead = info.IsReaded;
        data.goldHasGot = info.GoldHasGot;
        data.goldCanGet = info.GoldCanGet;
        data.isReadFinish = info.IsReadFinish;
        data.isStore = info.IsStore;
    }

    /// <summary>
    /// Delegates to SendFinishStatus, which sends the Readed property as 1.
    /// </summary>
    public void SendChangeReadStatus(int id)
    {
        SendFinishStatus(id);       
    }

    /// <summary>
    /// The four update senders share CMD_REQ_UPDATE_LEARNING and differ only in PropID and
    /// PropValue; every reply lands in the CMD_RES_UPDATE_LEARNING case.
    /// </summary>
    public void SendFinishStatus(int id)
    {
        ReqUpdateLearning reqUpdate = new ReqUpdateLearning();
        reqUpdate.PropID = enLearningPropID.enLearningPropID_Readed;
        reqUpdate.LearningID = id;
        reqUpdate.PropValue = 1;
        NetEngine.Instance.SendMsg<ReqUpdateLearning>((ushort)ClientCmd.CMD_REQ_UPDATE_LEARNING, reqUpdate);
    }

    public void SendChangeGoldCanGet(int id, int goldCanGet)
    {
        ReqUpdateLearning reqUpdate = new ReqUpdateLearning();
        reqUpdate.PropID = enLearningPropID.enLearningPropID_GoldCanGet;
        reqUpdate.LearningID = id;
        reqUpdate.PropValue = goldCanGet;
        NetEngine.Instance.SendMsg<ReqUpdateLearning>((ushort)ClientCmd.CMD_REQ_UPDATE_LEARNING, reqUpdate);
    }

    /// <summary>
    /// Local gold counters change only when the success reply reaches onPacketArrived.
    /// </summary>
    public void SendGetAwardGold(int id, int goldCanGet)
    {
        ReqGetLearningGold reqGetGold = new ReqGetLearningGold();
        reqGetGold.LearningID = id;
        reqGetGold.Gold = goldCanGet;
        NetEngine.Instance.SendMsg<ReqGetLearningGold>((ushort)ClientCmd.CMD_REQ_TAKE_LEARNING_GOLD, reqGetGold);
    }

    public void SendGetDailyAward()
    {
        // The reply overwrites dailyAwardData.RestCount.
        ReqGetDailyLearningAward reqGetDailyAward = new ReqGetDailyLearningAward();
        reqGetDailyAward.uidActor = DmRuntimeData.Instance.GetActorUID();
        NetEngine.Instance.SendMsg<ReqGetDailyLearningAward>((ushort)ClientCmd.CMD_REQ_GET_DAILY_LEARNING_AWARD, reqGetDailyAward);
    }

    public void SendChangeIsStore(int id, int storeStatus)
    {
        ReqUpdateLearning reqUpdate = new ReqUpdateLearning();
        reqUpdate.PropID = enLearningPropID.enLearningPropID_IsStore;
        reqUpdate.LearningID = id;
        reqUpdate.PropValue = storeStatus;
        NetEngine.Instance.SendMsg<ReqUpdateLearning>((ushort)ClientCmd.CMD_REQ_UPDATE_LEARNING, reqUpdate);
    }

    public void SendChangeReadFinish(int id)
    {
        ReqUpdateLearning reqUpdate = new ReqUpdateLearning();
        reqUpdate.PropID = enLearningPropID.enLearningPropID_ReadFinish;
        reqUpdate.LearningID = id;
        reqUpdate.PropValue = 1;
        NetEngine.Instance.SendMsg<ReqUpdateLearning>((ushort)ClientCmd.CMD_REQ_UPDATE_LEARNING, reqUpdate);
    }

    public void SendChangeRandomAwardChance(int chance)
    {
        ReqUpdateRandomLearningAwardData updateRandomAwardData = new ReqUpdateRandomLearningAwardData();
        updateRandomAwardData.ChanceValue = chance;
        NetEngine.Instance.SendMsg<ReqUpdateRandomLearningAwardData>((ushort)ClientCmd.CMD_REQ_UPDATE_RANDOM_LEARNING_AWARD_DATA, updateRandomAwardData);
    }

    /// <summary>
    /// Type 1 asks for gold and anything else for an item; the server echoes this request in its
    /// reply, which onPacketArrived uses to choose the message.
    /// </summary>
    public void SendGetRandomAward(int type, int param)
    {
        ReqGetRandomLearningAward reqGetRandomAward = new ReqGetRandomLearningAward();
        reqGetRandomAward.iRet = type == 1 ? ReqGetRandomLearningAward.enRetEnum.enRetEnum_Gold : ReqGetRandomLearningAward.enRetEnum.enRetEnum_Item;
        reqGetRandomAward.Value = param;
        NetEngine.Instance.SendMsg<ReqGetRandomLearningAward>((ushort)ClientCmd.CMD_REQ_GET_RANDOM_LEARNING_AWARD, reqGetRandomAward);
    }

    /// <summary>
    /// Coroutine that posts client credentials as a form and keeps the parsed JSON reply in
    /// ttsData; on error ttsData keeps its old value and only a log is written.
    /// </summary>
    public IEnumerator InitBaiduTTS_REST()
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("grant_type", "client_credentials");
        dic.Add("client_id", "YOUR_CLIENT_ID");
        dic.Add("client_secret", "YOUR_CLIENT_SECRET");
        WWW www = CreateWWW("https://openapi.baidu.com/oauth/2.0/token", dic);

        yield return www;

        if (www.error != null)
        {
            Debug.Log("error is :" + www.error);
        }
        else
        {
            Debug.Log("request ok");
            ttsData = JsonMapper.ToObject<JsonData>(www.text);
        }
    }

    /// <summary>
    /// Needs ttsData holding access_token, or it ends with no request and no callback. On success
    /// the reply bytes overwrite one fixed file in persistentDataPath and then callBack runs;
    /// errors only log.
    /// </summary>
    public IEnumerator UseBaiduTTS_REST(string txt, REQUEST_TTS_COMPLETE callBack)
    {
        if (ttsData != null && ttsData["access_token"] != null)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("tex", txt);
            dic.Add("lan", "zh");
            dic.Add("tok", (string)ttsData["access_token"]);
            dic.Add("ctp", "1");
            dic.Add("cuid", "123");
            dic.Add("vol", "9");
            WWW www = CreateWWW("http://tsn.baidu.com/text2audio", dic);

            yield return www;

            if (www.error != null)
            {
                Debug.Log("error is :" + www.error);
            }
            else
            {
                Debug.Log("request ok : " + www.bytes);
                Debug.Log(Application.persistentDataPath);
                // FileMode.Create truncates any earlier audio, so each synthesis replaces the last
                // one.
                System.IO.FileStream fsWrite = new System.IO.FileStream(Application.persistentDataPath + "/knowledgehouse.mp3", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fsWrite as System.IO.Stream);
                bw.Write(www.bytes);
                fsWrite.Close();

                if (callBack != null)
                {
                    callBack();
                }
            }

        }

    }

    /// <summary>
    /// Plays whatever file UseBaiduTTS_REST last wrote, so it belongs after that coroutine's
    /// callback; the clip is then cached under id, and a repeated id throws from Add after playback
    /// starts.
    /// </summary>
    public IEnumerator ReadBaiduTTS_REST(AudioSource audio, int id)
    {
        WWW www = new WWW("file:///" + Application.persistentDataPath + "/knowledgehouse.mp3");
        yield return www;

        AudioClip ac = www.GetAudioClip(false, false);
        ac.name = "knowledgehouse";
        audio.clip = ac;
        audio.Play();

        audioClipDic.Add(id, ac);
    }

    /// <summary>
    /// A WWW built with a form sends a POST, with each pair as one field.
    /// </summary>
    private WWW CreateWWW(string url, Dictionary<string, string> post)
    {
        WWWForm wWWForm = new WWWForm();
        foreach (KeyValuePair<string, string> item in post)
        {
            wWWForm.AddField(item.Key, item.Value);
        }
        WWW result = new WWW(url, wWWForm);
        return result;
    }

    /// <summary>
    /// Created lazily on first access; it does not call Setup.
    /// </summary>
    public static KnowledgeHouseManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new KnowledgeHouseManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Adds up to 50 knowledge ids per subject as read entries, loading that subject's
    /// classification files first; the counter resets per subject, and both breaks stop a subject
    /// at 50. Nothing is sent to the server.
    /// </summary>
    public void TempAddAllKnowledgeData()
    {

        foreach (int key in _classifyAllDic.Keys)
        {
            LoadKnowledgeInfoBySubjectId(key);
            int i = 0;
            Dictionary<int, Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO>> directory = _knowledgeInfoDic[key];
            foreach (Dictionary<int, KNOWLEDGE_HOUSE_KNOWLEDGE_INFO> item in directory.Values)
            {
                foreach (int j in item.Keys)
                {
                    KnowledgeHouseData data = new KnowledgeHouseData();
                    data.id = j;
                    data.isRead = true;
                    data.goldHasGot = 0;
                    data.goldCanGet = 0;
                    AddOneData(data);
                    i++;
                    if (i >= 50)
                    {
                        break;
                    }
                }
                if (i >= 50)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Asks the server to create one unread entry; the local copy appears only when
    /// CMD_RES_ADD_LEARNING reports success.
    /// </summary>
    private void TempSendServerCreateData(int id)
    {
        ReqAddLearning reqAdd = new ReqAddLearning();
        LearningInfo info = new LearningInfo();
        info.LearningID = id;
        info.IsReaded = false;
        info.GoldHasGot = 0;
        info.GoldCanGet = 0;
        reqAdd.Learning = info;
        NetEngine.Instance.SendMsg<ReqAddLearning>((ushort)ClientCmd.CMD_REQ_ADD_LEARNING, reqAdd);
    }

    /// <summary>
    /// Shows red point 1002 when unread bucket 0 holds any entry, and hides it otherwise.
    /// </summary>
    public void updateRedPoint()
    {
        bool _hasRed = false;
        int count = GetUnreadCountBySubjectId(0);
        if (count > 0)
        {
            _hasRed = true;
        }
        MainMenuNewManager.Instance.ShowRedPointById(1002, _hasRed,RedPointType.NormalPoint);
    }
}
