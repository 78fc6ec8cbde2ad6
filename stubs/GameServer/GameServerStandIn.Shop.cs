// The stand-in's mall, NPC shop and gifts: the goods on sale (the mall's and NPC 1's), each actor's
// refreshes today. A purchase charges the buyer
// (9001) and puts the goods in the buyer's bag, or the friend's for a gift (9003).
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private sealed class Shop
        {
            public List<ShopSellGoodsInfo> mall = new List<ShopSellGoodsInfo>
            {
                Sale(401001, 30, enMoneyType.enMoneyType_Gold),
                Sale(201001, 50, enMoneyType.enMoneyType_Gold),
                Sale(101001, 10, enMoneyType.enMoneyType_Gold),
            };
            public List<ShopSellGoodsInfo> npc = new List<ShopSellGoodsInfo>
            {
                Sale(301001, 5, enMoneyType.enMoneyType_Lively),
                Sale(301002, 5, enMoneyType.enMoneyType_Lively),
            };
            public int refreshes;
        }

        private readonly Dictionary<Actor, Shop> _shops = new Dictionary<Actor, Shop>();

        private static ShopSellGoodsInfo Sale(int goodsID, int price, enMoneyType money)
        {
            ShopSellGoodsInfo info = new ShopSellGoodsInfo();
            info.GoodsID = goodsID;
            info.Price = price;
            info.BuyUpLimit = 10;
            info.DiscountRate = 100;
            info.IsShow = 1;
            info.IsCanGive = 1;
            info.MoneyType = money;
            return info;
        }

        private Shop ShopOf(Actor actor)
        {
            Shop shop;
            if (!_shops.TryGetValue(actor, out shop))
            {
                shop = _shops[actor] = new Shop();
            }
            return shop;
        }

        /// <summary>
        /// Puts one more goods on sale in the actor's mall, for gold.
        /// </summary>
        public void AddSale(Actor actor, int goodsID, int price)
        {
            ShopOf(actor).mall.Add(Sale(goodsID, price, enMoneyType.enMoneyType_Gold));
        }

        private List<ShopSellGoodsInfo> Goods(Actor actor, int npcID)
        {
            return npcID == 1 ? ShopOf(actor).npc : ShopOf(actor).mall;
        }

        [Handles(ClientCmd.CMD_REQ_GET_SHOP_GOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetShopGoods(Session session, byte[] body)
        {
            ReqGetShopSellGoodsList req = Read<ReqGetShopSellGoodsList>(body);
            ResGetShopSellGoodsList res = new ResGetShopSellGoodsList();
            res.NpcID = req.NpcID;
            res.SellGoodsList.AddRange(Goods(session.entered, req.NpcID));
            res.todayUpdateCount = ShopOf(session.entered).refreshes;
            yield return Reply(ClientCmd.CMD_RES_GET_SHOP_GOODS, res);
        }

        /// <summary>
        /// A refresh puts the goods on sale in another order.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_FLUSH_SHOP_GOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> FlushShopGoods(Session session, byte[] body)
        {
            ReqFlushShopSellGoodsList req = Read<ReqFlushShopSellGoodsList>(body);
            List<ShopSellGoodsInfo> goods = Goods(session.entered, req.NpcID);
            goods.Add(goods[0]);
            goods.RemoveAt(0);
            ResFlushShopSellGoodsList res = new ResFlushShopSellGoodsList();
            res.NpcID = req.NpcID;
            res.SellGoodsList.AddRange(goods);
            res.todayUpdateCount = ++ShopOf(session.entered).refreshes;
            yield return Reply(ClientCmd.CMD_RES_FLUSH_SHOP_GOODS, res);
        }

        [Handles(ClientCmd.CMD_REQ_BUY_SHOP_GOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> BuyShopGoods(Session session, byte[] body)
        {
            ReqShopBuyGoods req = Read<ReqShopBuyGoods>(body);
            ResShopBuyGoods res = new ResShopBuyGoods();
            res.GoodsID = req.GoodsID;
            res.Number = req.Number;
            res.Price = req.Price;
            res.uidDonee = req.uidDonee;
            Actor buyer = session.entered;
            ShopSellGoodsInfo sale = Goods(buyer, req.NpcID).Find(g => g.GoodsID == req.GoodsID);
            Actor donee = req.uidDonee == 0 ? buyer : FriendsOf(buyer).Find(a => a.info.Uid == req.uidDonee);
            ClientActorBasicData money = buyer.data.actorBasiceData;
            int cost = sale == null ? 0 : sale.Price * req.Number;
            if (sale == null || donee == null)
            {
                res.iRet = ResShopBuyGoods.enRetCode.enRetCode_NoGoods;
            }
            else if ((sale.MoneyType == enMoneyType.enMoneyType_Gold ? money.Gold : sale.MoneyType == enMoneyType.enMoneyType_Ticket ? money.Ticket : money.Liveness) < cost)
            {
                res.iRet = ResShopBuyGoods.enRetCode.enRetCode_NoGold;
            }
            yield return Reply(ClientCmd.CMD_RES_BUY_SHOP_GOODS, res);
            if (res.iRet != ResShopBuyGoods.enRetCode.enRetCode_OK)
            {
                yield break;
            }
            KeyValuePair<ClientCmd, object> goods = GiveGoods(donee, req.GoodsID, req.Number);
            if (donee == buyer)
            {
                yield return goods;
            }
            else
            {
                Push(donee, goods.Key, goods.Value);
            }
            yield return ChangeMoney(buyer, sale.MoneyType, -cost);
        }
    }
}
