// Tasks: accepting one, its progress, taking its award (the award group's gold, experience and items
// from the game's own table), and a new task. The tasks and their states are the actor's 8994 task list.
using System.Collections.Generic;
using System.IO;
using rallavio;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        /// <summary>
        /// Progress on one of the actor's tasks, as the game counts it: the count, finished once it
        /// reaches the task's goal, pushed to the actor.
        /// </summary>
        public void TaskProgress(Actor actor, int taskID, int count)
        {
            lock (_lock)
            {
                ClientTaskInfo task = actor.data.actorTaskData.TaskList.Find(t => t.TaskID == taskID);
                task.TaskCount = count;
                if (count >= task.TaskAllCount)
                {
                    task.TaskState = enTaskState.enTaskState_Finished;
                }
                Push(actor, ClientCmd.CMD_PHS_UPDATE_TASK_COUNT, TaskCount(task));
            }
        }

        /// <summary>
        /// A task the game gives the actor: kept in its list and pushed.
        /// </summary>
        public void AddTask(Actor actor, ClientTaskInfo task)
        {
            lock (_lock)
            {
                actor.data.actorTaskData.TaskList.Add(task);
                PshAddTask push = new PshAddTask();
                push.taskInfo = task;
                Push(actor, ClientCmd.CMD_PHS_ADD_TASK, push);
            }
        }

        private static PshUpdateTaskCount TaskCount(ClientTaskInfo task)
        {
            PshUpdateTaskCount push = new PshUpdateTaskCount();
            push.TaskID = task.TaskID;
            push.TaskCount = task.TaskCount;
            push.TaskState = task.TaskState;
            push.TaskClass = task.TaskClass;
            return push;
        }

        [Handles(ClientCmd.CMD_REQ_ACCEPT_TASK)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AcceptTask(Session session, byte[] body)
        {
            ReqAcceptTask req = Read<ReqAcceptTask>(body);
            ResAcceptTask res = new ResAcceptTask();
            res.TaskID = req.TaskID;
            ClientTaskInfo task = session.entered.data.actorTaskData.TaskList.Find(t => t.TaskID == req.TaskID);
            if (task == null)
            {
                res.iRet = ResAcceptTask.enRetCode.enRetCode_Fail;
            }
            else
            {
                task.TaskState = enTaskState.enTaskState_Open;
                res.iRet = ResAcceptTask.enRetCode.enRetCode_OK;
            }
            yield return Reply(ClientCmd.CMD_RES_ACCEPT_TASK, res);
        }

        /// <summary>
        /// A finished task's award: the task marked awarded, the gold and experience of its award group
        /// pushed and its items (types 5-9 and 15: param1 the item, param2 the count) put in the bag,
        /// then the answer.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_TAKE_TASK_AWARD)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> TakeTaskAward(Session session, byte[] body)
        {
            ReqTakeTaskAward req = Read<ReqTakeTaskAward>(body);
            ResTakeTaskAward res = new ResTakeTaskAward();
            res.TaskID = req.TaskID;
            Actor actor = session.entered;
            ClientTaskInfo task = actor.data.actorTaskData.TaskList.Find(t => t.TaskID == req.TaskID);
            if (task == null)
            {
                res.iRet = ResTakeTaskAward.enRetCode.enRetCode_NoTask;
            }
            else if (task.TaskState == enTaskState.enTaskState_AwarDed)
            {
                res.iRet = ResTakeTaskAward.enRetCode.enRetCode_HaveTaked;
            }
            else if (task.TaskState != enTaskState.enTaskState_Finished)
            {
                res.iRet = ResTakeTaskAward.enRetCode.enRetCode_NoFinish;
            }
            else
            {
                task.TaskState = enTaskState.enTaskState_AwarDed;
                yield return Reply(ClientCmd.CMD_PHS_UPDATE_TASK_COUNT, TaskCount(task));
                ClientActorBasicData basic = actor.data.actorBasiceData;
                foreach (AWARD_GROUP_CONFIG award in Table<AWARD_GROUP_CONFIG_ARRAY>("rallavio_task_award_group").items)
                {
                    if (award.id == task.AwardID && award.award_type == 1)
                    {
                        yield return ActorProp(actor, ActorPropID.ActorPropID_Gold, basic.Gold += award.param1);
                    }
                    else if (award.id == task.AwardID && award.award_type == 2)
                    {
                        yield return ActorProp(actor, ActorPropID.ActorPropID_Exp, basic.exp += award.param1);
                    }
                    else if (award.id == task.AwardID && ((award.award_type >= 5 && award.award_type <= 9) || award.award_type == 15))
                    {
                        yield return GiveGoods(actor, award.param1, award.param2);
                    }
                }
                res.iRet = ResTakeTaskAward.enRetCode.enRetCode_OK;
                res.TaskClass = task.TaskClass;
            }
            yield return Reply(ClientCmd.CMD_RES_TAKE_TASK_AWARD, res);
        }

        /// <summary>
        /// One of the game's config tables, which the server shares with the client.
        /// </summary>
        private static T Table<T>(string name)
        {
            using (Stream table = File.OpenRead(UnityEngine.Application.streamingAssetsPath + "/DataConfig/" + name + ".bytes"))
            {
                return ProtoBuf.Serializer.Deserialize<T>(table);
            }
        }
    }
}
