/*
 * Holds the player's skills and the static skill table, sends upgrade requests and applies upgrade
 * replies. Setup builds the list and the id lookup from the server's skill data and registers for
 * the reply command. The static table loads when the singleton is first created. A successful
 * reply sets the skill's new level and dispatches UPGRADE, which views use to refresh. A failed
 * reply shows a message for each listed code.
 */
using UnityEngine;
using System.Collections.Generic;
using ValnoZa;
using rallavio;

/// <summary>
/// 技能管理器
/// </summary>
public class SkillManager : EventDispatcher, IPacketReceiver
{
    public const int UPGRADE = 1;//升级

    private static SkillManager _instance = null;

    private List<SkillData> _skillList;
    private Dictionary<int, SkillData> _skillDic;

    /// <summary>
    /// Keyed by skill id, then by level, with one STATIC_SKILL_INFO per level.
    /// </summary>
    public Dictionary<int, Dictionary<int, STATIC_SKILL_INFO>> _skillTemplateDic;

    public SkillMainView _skillMainView;//主界面view;

    private SkillManager()
    {
        LoadStaticData();
    }

    public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case torvatra.ClientCmd.CMD_RES_UPGRADE_SKILL:
                torvatra.ResUpgradeSkill res = packet.readPBBody<torvatra.ResUpgradeSkill>();
                // iRet 0 is success. The other listed codes map to short on-screen messages, and
                // any code not listed shows nothing.
                if (res.iRet == 0)
                {
                    SkillData skill = GetSkillDataById(res.SkillID);
                    skill.Level = res.Level;
                    // The level is written before the event, so listeners read the new value.
                    TriggerEvent(new GameEvent(UPGRADE, this));
                }
                else
                {
                    if (res.iRet == torvatra.ResUpgradeSkill.enRetCode.enRetCode_Fail)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("失败", 1.0f);
                    }
                    else if (res.iRet == torvatra.ResUpgradeSkill.enRetCode.enRetCode_NoGold)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("没有足够的金币", 1.0f);
                    }
                    else if (res.iRet == torvatra.ResUpgradeSkill.enRetCode.enRetCode_ActorLevelLimit)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("玩家等级没达到要求", 1.0f);
                    }
                    else if (res.iRet == torvatra.ResUpgradeSkill.enRetCode.enRetCode_SkillLevelLimit)
                    {
                        MoveTextManager.Instance.Add2DTextDefault("该等级的技能暂未开放", 1.0f);
                    }
                }
                break;
        }
    }

    public static SkillManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SkillManager();
            }
            return _instance;
        }
    }

    public List<SkillData> skillList
    {
        get
        {
            return _skillList;
        }
    }

    public SkillData GetSkillDataById(int id)
    {
        // Valid after Setup. Returns null for an unknown id.
        if (_skillDic.ContainsKey(id))
        {
            return _skillDic[id];
        }
        return null;
    }

    public STATIC_SKILL_INFO GetStaticInfoByIdLevel(int id, int level)
    {
        if (_skillTemplateDic == null)
        {
            // The constructor already loads the table, so this runs only if the public field was
            // set to null from outside.
            LoadStaticData();
        }
        if (_skillTemplateDic.ContainsKey(id) && _skillTemplateDic[id].ContainsKey(level))
        {
            return _skillTemplateDic[id][level];
        }
        return null;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Setup(torvatra.ActorSkillData initSkillList)
    {
        _skillList = new List<SkillData>();
        _skillDic = new Dictionary<int, SkillData>();
        // Setup replaces any earlier list. Skill ids must be unique, or the dictionary Add throws.
        foreach (torvatra.SkillInfo si in initSkillList.SkillList)
        {
            SkillData sd = new SkillData(si.SkillID, si.Level);
            _skillList.Add(sd);
            _skillDic.Add(sd.Id, sd);
        }
        NetEngine.Instance.addPacketReceiver(torvatra.ClientCmd.CMD_RES_UPGRADE_SKILL, this);
    }

    private void LoadStaticData()
    {
        //加载技能信息    
        _skillTemplateDic = new Dictionary<int, Dictionary<int, STATIC_SKILL_INFO>>();
        List<STATIC_SKILL_INFO> tempList = DataManager.Instance.ReadOneDataConfig<STATIC_SKILL_INFO_ARRAY>("rallavio_skill").items;
        foreach (STATIC_SKILL_INFO st in tempList)
        {
            int key = st.SkillID;
            if (!_skillTemplateDic.ContainsKey(key))
            {
                _skillTemplateDic.Add(key, new Dictionary<int, STATIC_SKILL_INFO>());
            }
            // A duplicate SkillID and Level pair in the table throws on Add.
            _skillTemplateDic[key].Add(st.Level, st);
        }
    }

    public void SendUpgradeSkill(int id)
    {
        SkillData sData=GetSkillDataById(id);
		// A skill already at max level sends nothing. The id must be one from Setup, because the
		// lookup returns null otherwise.
		if (sData.isLevelMax) { return; }

        torvatra.ReqUpgradeSkill req = new torvatra.ReqUpgradeSkill();
        req.SkillID = sData.Id;
        // Asks only for the next level, so level 2 requests 3. The local level changes only when
        // the reply arrives.
        req.Level = sData.Level + 1;
        NetEngine.Instance.SendMsg<torvatra.ReqUpgradeSkill>((ushort)torvatra.ClientCmd.CMD_REQ_UPGRADE_SKILL, req);
    }
}
