// The stand-in's bag, equipment and compose requests. The bag, the worn equipment and the money stay
// where 8994 sends them from (the actor's PushBuildActor), so a later entry shows them; each change
// goes to the client as the pushes the bag and the actor's data read (9001, 9002, 9003, 9004).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using rallavio;
using torvatra;
using ZyGames.Framework.Common.Serialization;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private ulong _nextGoodsUid = 700001;
        private Dictionary<int, STATIC_ITEM_INFO> _itemTable;

        /// <summary>
        /// A stack in the actor's bag, as a test seeds it or a reply adds it; returns its uid.
        /// </summary>
        public ulong AddGoods(Actor actor, int goodsID, int number)
        {
            ClientGoodsData goods = NewGoods(goodsID, number);
            PutInBag(actor, goods);
            return goods.uidGoods;
        }

        /// <summary>
        /// An item the actor wears, as a test seeds it; returns its uid.
        /// </summary>
        public ulong WearGoods(Actor actor, int goodsID)
        {
            ClientGoodsData goods = NewGoods(goodsID, 1);
            actor.data.actorEquipData.GoodsList.Add(goods);
            return goods.uidGoods;
        }

        /// <summary>
        /// The item table the client ships (sell prices, recipes).
        /// </summary>
        private STATIC_ITEM_INFO ItemInfo(int id)
        {
            if (_itemTable == null)
            {
                _itemTable = new Dictionary<int, STATIC_ITEM_INFO>();
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets/DataConfig/rallavio_item.bytes");
                foreach (STATIC_ITEM_INFO item in ProtoBufUtils.Deserialize<STATIC_ITEM_INFO_ARRAY>(File.ReadAllBytes(file)).items)
                {
                    _itemTable[item.id] = item;
                }
            }
            return _itemTable[id];
        }

        private ClientGoodsData NewGoods(int goodsID, int number)
        {
            ClientGoodsData goods = new ClientGoodsData();
            goods.uidGoods = _nextGoodsUid++;
            goods.GoodsID = goodsID;
            goods.Number = number;
            return goods;
        }

        private static ClientGoodsData FindGoods(List<ClientGoodsData> list, ulong uid)
        {
            return list.Find(g => g.uidGoods == uid);
        }

        /// <summary>
        /// A new stack in the bag and its push.
        /// </summary>
        private KeyValuePair<ClientCmd, object> GiveGoods(Actor actor, int goodsID, int number)
        {
            return PutInBag(actor, NewGoods(goodsID, number));
        }

        /// <summary>
        /// number taken from a stack: its new count (9002), or its removal (9004) when none is left.
        /// </summary>
        private KeyValuePair<ClientCmd, object> TakeGoods(Actor actor, ClientGoodsData goods, int number)
        {
            goods.Number -= number;
            if (goods.Number > 0)
            {
                UpdateGoodsData update = new UpdateGoodsData();
                update.Uid = goods.uidGoods;
                update.PropID = GoodsPropID.GoodsPropID_Number;
                update.PropValue = goods.Number;
                return Reply(ClientCmd.CMD_PUSH_UPDATE_GOODS, update);
            }
            return RemoveGoods(actor, goods);
        }

        private KeyValuePair<ClientCmd, object> RemoveGoods(Actor actor, ClientGoodsData goods)
        {
            actor.data.actorPacketData.GoodsList.Remove(goods);
            actor.data.actorPacketData.GoodsNum = actor.data.actorPacketData.GoodsList.Count;
            PushPacketRemoveGoods remove = new PushPacketRemoveGoods();
            remove.UidGoods = goods.uidGoods;
            return Reply(ClientCmd.CMD_PUSH_PACKET_REMOVEGOODS, remove);
        }

        /// <summary>
        /// A change of the actor's gold, tickets or liveness and its push (9001).
        /// </summary>
        private KeyValuePair<ClientCmd, object> ChangeMoney(Actor actor, enMoneyType type, int change)
        {
            ClientActorBasicData basic = actor.data.actorBasiceData;
            UpdateActorBasicData update = new UpdateActorBasicData();
            update.Uid = actor.info.Uid;
            switch (type)
            {
                case enMoneyType.enMoneyType_Ticket:
                    update.PropID = ActorPropID.ActorPropID_Ticket;
                    update.PropValue = basic.Ticket += change;
                    break;
                case enMoneyType.enMoneyType_Lively:
                    update.PropID = ActorPropID.ActorPropID_Liveness;
                    update.PropValue = basic.Liveness += change;
                    break;
                default:
                    update.PropID = ActorPropID.ActorPropID_Gold;
                    update.PropValue = basic.Gold += change;
                    break;
            }
            return Reply(ClientCmd.CMD_PUSH_UPDATE_ACTOR, update);
        }

        [Handles(ClientCmd.CMD_REQ_USE_GOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> UseGoods(Session session, byte[] body)
        {
            ReqUseGoods req = Read<ReqUseGoods>(body);
            ResUseGoods res = new ResUseGoods();
            res.uidGoods = req.uidGoods;
            ClientGoodsData goods = FindGoods(session.entered.data.actorPacketData.GoodsList, req.uidGoods);
            if (goods == null)
            {
                res.iRet = ResUseGoods.enRetCode.enRetCode_NoGoods;
                yield return Reply(ClientCmd.CMD_RES_USE_GOODS, res);
                yield break;
            }
            res.goodsID = goods.GoodsID;
            yield return Reply(ClientCmd.CMD_RES_USE_GOODS, res);
            yield return TakeGoods(session.entered, goods, 1);
        }

        [Handles(ClientCmd.CMD_REQ_PACKET_SELL_GOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SellGoods(Session session, byte[] body)
        {
            ReqSellGoods req = Read<ReqSellGoods>(body);
            ResSellGoods res = new ResSellGoods();
            res.MoneyType = enMoneyType.enMoneyType_Gold;
            ClientGoodsData goods = FindGoods(session.entered.data.actorPacketData.GoodsList, req.uidGoods);
            if (goods == null || goods.Number < req.Number)
            {
                res.iRet = ResSellGoods.enRetCode.enRetCode_NoGoods;
                yield return Reply(ClientCmd.CMD_RES_PACKET_SELL_GOODS, res);
                yield break;
            }
            res.GoodsID = goods.GoodsID;
            res.Number = req.Number;
            res.Money = ItemInfo(goods.GoodsID).sellPrice * req.Number;
            yield return Reply(ClientCmd.CMD_RES_PACKET_SELL_GOODS, res);
            yield return TakeGoods(session.entered, goods, req.Number);
            yield return ChangeMoney(session.entered, enMoneyType.enMoneyType_Gold, res.Money);
        }

        /// <summary>
        /// Wearing moves the stack from the bag to the worn list, and what it replaces (the same
        /// slot, the item's subType) back to the bag.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_ADD_EQUIP)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AddEquip(Session session, byte[] body)
        {
            ReqAddEquip req = Read<ReqAddEquip>(body);
            ResAddEquip res = new ResAddEquip();
            res.uidGoods = req.uidGoods;
            Actor actor = session.entered;
            ClientGoodsData goods = FindGoods(actor.data.actorPacketData.GoodsList, req.uidGoods);
            if (goods == null)
            {
                res.iRet = ResAddEquip.enRetCode.enRetCode_NoGoods;
                yield return Reply(ClientCmd.CMD_RES_ADD_EQUIP, res);
                yield break;
            }
            List<ClientGoodsData> worn = actor.data.actorEquipData.GoodsList;
            ClientGoodsData old = worn.Find(g => ItemInfo(g.GoodsID).subType == ItemInfo(goods.GoodsID).subType);
            yield return Reply(ClientCmd.CMD_RES_ADD_EQUIP, res);
            yield return RemoveGoods(actor, goods);
            worn.Add(goods);
            if (old != null)
            {
                worn.Remove(old);
                yield return PutInBag(actor, old);
            }
        }

        [Handles(ClientCmd.CMD_REQ_REMOVE_EQUIP)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RemoveEquip(Session session, byte[] body)
        {
            ReqRemoveEquip req = Read<ReqRemoveEquip>(body);
            ResRemoveEquip res = new ResRemoveEquip();
            res.uidGoods = req.uidGoods;
            List<ClientGoodsData> worn = session.entered.data.actorEquipData.GoodsList;
            ClientGoodsData goods = FindGoods(worn, req.uidGoods);
            if (goods == null)
            {
                res.iRet = ResRemoveEquip.enRetCode.enRetCode_NoGoods;
                yield return Reply(ClientCmd.CMD_RES_REMOVE_EQUIP, res);
                yield break;
            }
            worn.Remove(goods);
            yield return Reply(ClientCmd.CMD_RES_REMOVE_EQUIP, res);
            yield return PutInBag(session.entered, goods);
        }

        private KeyValuePair<ClientCmd, object> PutInBag(Actor actor, ClientGoodsData goods)
        {
            actor.data.actorPacketData.GoodsList.Add(goods);
            actor.data.actorPacketData.GoodsNum = actor.data.actorPacketData.GoodsList.Count;
            PushPacketAddGoods push = new PushPacketAddGoods();
            push.goodsData = goods;
            return Reply(ClientCmd.CMD_PUSH_PACKET_ADDGOODS, push);
        }

        /// <summary>
        /// The recipe's count of fragments (prop6 of the fragment's row) go, from the first stacks
        /// on, and the product (prop5) comes.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_COMPOSITE)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> Composite(Session session, byte[] body)
        {
            ReqComposite req = Read<ReqComposite>(body);
            ResComposite res = new ResComposite();
            res.Composition = req.Composition;
            res.FragmentGoodsID = req.FragmentGoodsID;
            Actor actor = session.entered;
            List<ClientGoodsData> fragments = actor.data.actorPacketData.GoodsList.FindAll(g => g.GoodsID == req.FragmentGoodsID);
            int need = ItemInfo(req.FragmentGoodsID).prop6;
            if (fragments.ConvertAll(g => g.Number).Sum() < need)
            {
                res.iRet = ResComposite.enRetCode.enRetCode_NoFragment;
                yield return Reply(ClientCmd.CMD_RES_COMPOSITE, res);
                yield break;
            }
            yield return Reply(ClientCmd.CMD_RES_COMPOSITE, res);
            foreach (ClientGoodsData stack in fragments)
            {
                int take = Math.Min(need, stack.Number);
                need -= take;
                if (take > 0)
                {
                    yield return TakeGoods(actor, stack, take);
                }
            }
            yield return GiveGoods(actor, ItemInfo(req.FragmentGoodsID).prop5, 1);
        }
    }
}
