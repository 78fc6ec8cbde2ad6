// Stand-in for the game's server: the round's scene incidents and computer players. A map's incident
// objects, as its position table places them, go out with the scene (8976's NpcList). A trigger
// (9735) is answered to the sender (9736) and told to the room's other members (9738), and the sender
// gets its award (9742, gold). Each room keeps the incidents triggered in it, with the param each
// trigger carried (a quiz's answer); a second trigger of one is refused. A single-player room's round
// (9499) has a computer player (isDummy) on the other side.
using System.Collections.Generic;
using rallavio;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// The gold a triggered incident awards.
        /// </summary>
        public const int IncidentGold = 10;

        private readonly Dictionary<int, Dictionary<ulong, int>> _triggeredByRoom = new Dictionary<int, Dictionary<ulong, int>>();

        /// <summary>
        /// The param of the trigger of incident uid in the room, or null while none came.
        /// </summary>
        public int? TriggerParam(int roomID, ulong uid)
        {
            lock (_lock)
            {
                Dictionary<ulong, int> triggered;
                int param;
                if (_triggeredByRoom.TryGetValue(roomID, out triggered) && triggered.TryGetValue(uid, out param))
                {
                    return param;
                }
                return null;
            }
        }

        /// <summary>
        /// The difficulty the players have reached in single-player mode (9777); a test seeds a higher one.
        /// </summary>
        public TorvatraFuBenLevel SingleProgress = TorvatraFuBenLevel.TorvatraFuBenLevel_Common;

        /// <summary>
        /// The computer player's uid.
        /// </summary>
        public const ulong DummyUid = 990001;

        private readonly List<int> _singleRooms = new List<int>();

        /// <summary>
        /// A single-player room's other side: one computer player with the player's look, on the mouse
        /// side (the player is the cat).
        /// </summary>
        private void AddDummy(Room room, PushStartGame start)
        {
            if (!_singleRooms.Contains(room.info.RoomID))
            {
                return;
            }
            ClientActorBasicData look = room.owner.data.actorBasiceData;
            FuBenScenePlayerInfo dummy = new FuBenScenePlayerInfo();
            dummy.ActorBasicData = new ClientActorBasicData();
            dummy.ActorBasicData.uid = DummyUid;
            dummy.ActorBasicData.szNickName = "AI";
            dummy.ActorBasicData.Model = look.Model;
            dummy.ActorBasicData.Facade = look.Facade;
            dummy.isDummy = true;
            start.MousePlayerList.Add(dummy);
        }

        /// <summary>
        /// The map's incident objects: a uid each from 11, for each row of the map's position table
        /// (rallavio_sceneincident_N_posinfo) whose id is an object of rallavio_object; the spawn
        /// rows are not objects.
        /// </summary>
        public static List<ClientObjectData> Incidents(int mapID)
        {
            List<STATIC_OBJECT_INFO> objects = Table<STATIC_OBJECT_INFO_ARRAY>("rallavio_object").items;
            List<ClientObjectData> list = new List<ClientObjectData>();
            foreach (SCENE_INCIDENT_POSINFO row in Table<SCENE_INCIDENT_POSINFO_ARRAY>("rallavio_sceneincident_" + mapID + "_posinfo").items)
            {
                if (objects.Exists(o => o.id == row.incidentId))
                {
                    list.Add(Incident((ulong)(11 + list.Count), row.incidentId, row.infoId - 1));
                }
            }
            return list;
        }

        private static ClientObjectData Incident(ulong uid, int objectID, int row)
        {
            ClientObjectData data = new ClientObjectData();
            data.uidObject = uid;
            data.ObjectID = objectID;
            data.data = 1;
            data.data2 = row;
            data.position = new pbVector3();
            return data;
        }

        [Handles(ClientCmd.CMD_REQ_TRIGGER_EVENT)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TriggerEvent(Session session, byte[] body)
        {
            ReqTriggerEvent req = Read<ReqTriggerEvent>(body);
            Dictionary<ulong, int> triggered;
            if (!_triggeredByRoom.TryGetValue(req.RoomID, out triggered))
            {
                triggered = _triggeredByRoom[req.RoomID] = new Dictionary<ulong, int>();
            }
            ResTriggerEvent res = new ResTriggerEvent();
            res.RoomID = req.RoomID;
            res.SceneID = req.SceneID;
            res.uidNpc = req.uidNpc;
            res.uidActor = req.uidActor;
            if (triggered.ContainsKey(req.uidNpc))
            {
                res.iRet = ResTriggerEvent.enRetCode.enRetCode_Fail;
                yield return Reply(ClientCmd.CMD_RES_TRIGGER_EVENT, res);
                yield break;
            }
            triggered.Add(req.uidNpc, req.param);
            res.iRet = ResTriggerEvent.enRetCode.enRetCode_OK;
            res.hasAward = true;
            yield return Reply(ClientCmd.CMD_RES_TRIGGER_EVENT, res);
            PushOthers(RoomOf(session.entered), session.entered, ClientCmd.CMD_PSH_TRIGGER_EVENT, res);
            PshEventAward award = new PshEventAward();
            award.awardType = PshEventAward.enAwardType.enAwardType_Gold;
            award.param1 = IncidentGold;
            award.uidNpc = req.uidNpc;
            yield return Reply(ClientCmd.CMD_PHS_EVENT_AWARD, award);
        }
    }
}
