// Skills and buffs: a skill's next level, its gold taken as rallavio_skill's row for that level asks;
// buffs as the game puts them on an actor and takes them off.
using System.Collections.Generic;
using rallavio;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        [Handles(ClientCmd.CMD_REQ_UPGRADE_SKILL)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UpgradeSkill(Session session, byte[] body)
        {
            ReqUpgradeSkill req = Read<ReqUpgradeSkill>(body);
            Actor actor = session.entered;
            SkillInfo skill = actor.data.actorSkillData.SkillList.Find(s => s.SkillID == req.SkillID);
            STATIC_SKILL_INFO row = Table<STATIC_SKILL_INFO_ARRAY>("rallavio_skill").items.Find(r => r.SkillID == req.SkillID && r.Level == req.Level);
            ResUpgradeSkill res = new ResUpgradeSkill();
            res.SkillID = req.SkillID;
            if (skill == null || row == null || req.Level != skill.Level + 1)
            {
                res.iRet = ResUpgradeSkill.enRetCode.enRetCode_SkillLevelLimit;
            }
            else if (actor.data.actorBasiceData.Gold < row.NeedGold)
            {
                res.iRet = ResUpgradeSkill.enRetCode.enRetCode_NoGold;
            }
            else
            {
                yield return ActorProp(actor, ActorPropID.ActorPropID_Gold, actor.data.actorBasiceData.Gold -= row.NeedGold);
                skill.Level = req.Level;
                res.iRet = ResUpgradeSkill.enRetCode.enRetCode_OK;
            }
            res.Level = skill == null ? 0 : skill.Level;
            yield return Reply(ClientCmd.CMD_RES_UPGRADE_SKILL, res);
        }
    
        /// <summary>
        /// A buff the game puts on the actor: kept for its next 8994 and pushed.
        /// </summary>
        public void AddBuff(Actor actor, ClientBufferInfo buff)
        {
            lock (_lock)
            {
                actor.data.actorBufferData.bufferList.Add(buff);
                PshAddBuffer push = new PshAddBuffer();
                push.bufferinfo = buff;
                Push(actor, ClientCmd.CMD_PSH_ADD_BUFFER, push);
            }
        }

        /// <summary>
        /// A buff the game takes off the actor.
        /// </summary>
        public void RemoveBuff(Actor actor, int buffID)
        {
            lock (_lock)
            {
                actor.data.actorBufferData.bufferList.RemoveAll(b => b.BufferID == buffID);
                PshRemoveBuffer push = new PshRemoveBuffer();
                push.BufferID = buffID;
                Push(actor, ClientCmd.CMD_PSH_REMOVE_BUFFER, push);
            }
        }
    }
}
