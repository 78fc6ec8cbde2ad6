// The stand-in's auction house: the listings on sale, each with its seller. Listing takes the goods from
// the seller's bag, withdrawing gives them back, buying moves them to the buyer's bag for gold; bought
// and withdrawn listings leave every later list. Categories follow the item's type as the client's tabs
// do (decoration 1, equipment 2, props 3 and 4, fragments 5).
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        private sealed class Listing
        {
            public AuctionGoodsInfo info;
            public Actor seller;
        }

        private readonly List<Listing> _auction = new List<Listing>();
        private uint _nextListingID = 1;

        /// <summary>
        /// A listing on sale, as a test seeds it; returns its id.
        /// </summary>
        public uint AddListing(Actor seller, int goodsID, int number, int price)
        {
            Listing listing = new Listing();
            listing.seller = seller;
            listing.info = new AuctionGoodsInfo();
            listing.info.id = _nextListingID++;
            listing.info.goodsID = goodsID;
            listing.info.number = number;
            listing.info.price = price;
            listing.info.time = 86400;
            listing.info.name = seller.info.strNmae;
            _auction.Add(listing);
            return listing.info.id;
        }

        private bool InCategory(Listing listing, enAuctionType type)
        {
            int itemType = ItemInfo(listing.info.goodsID).type;
            switch (type)
            {
                case enAuctionType.enAuctionType_Decorate:
                    return itemType == 1;
                case enAuctionType.enAuctionType_Equip:
                    return itemType == 2;
                case enAuctionType.enAuctionType_Chip:
                    return itemType == 3 || itemType == 4;
                case enAuctionType.enAuctionType_Other:
                    return itemType == 5;
            }
            return true;
        }

        private Listing FindListing(uint id)
        {
            return _auction.Find(l => l.info.id == id);
        }

        [Handles(ClientCmd.CMD_REQ_GET_AUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetAuctionGoods(Session session, byte[] body)
        {
            ReqGetAuctionGoodsList req = Read<ReqGetAuctionGoodsList>(body);
            List<Listing> found = _auction.FindAll(l => InCategory(l, req.type));
            ResGetAuctionGoodsList res = new ResGetAuctionGoodsList();
            res.type = req.type;
            res.allCount = found.Count;
            for (int i = req.offset; i < found.Count && i < req.offset + req.count; i++)
            {
                res.GoodsInfo.Add(found[i].info);
            }
            res.count = res.GoodsInfo.Count;
            yield return Reply(ClientCmd.CMD_RES_GET_AUCTIONGOODS, res);
        }

        [Handles(ClientCmd.CMD_REQ_SEARCH_AUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> SearchAuctionGoods(Session session, byte[] body)
        {
            ReqSearchAuctionGoods req = Read<ReqSearchAuctionGoods>(body);
            ResSearchAuctionGoods res = new ResSearchAuctionGoods();
            foreach (Listing listing in _auction)
            {
                if (ItemInfo(listing.info.goodsID).name.Contains(req.strName))
                {
                    res.GoodsInfo.Add(listing.info);
                }
            }
            yield return Reply(ClientCmd.CMD_RES_SEARCH_AUCTIONGOODS, res);
        }

        [Handles(ClientCmd.CMD_REQ_GET_MYAUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetMyAuctionGoods(Session session, byte[] body)
        {
            ResGetMyAuctionGoodsList res = new ResGetMyAuctionGoodsList();
            foreach (Listing listing in _auction.FindAll(l => l.seller == session.entered))
            {
                res.AuctionGoodsList.Add(listing.info);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_MYAUCTIONGOODS, res);
        }

        /// <summary>
        /// The buyer pays the price and gets the goods; the seller is paid.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_BUY_AUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> BuyAuctionGoods(Session session, byte[] body)
        {
            ReqBuyAuctionGoods req = Read<ReqBuyAuctionGoods>(body);
            ResBuyAuctionGoods res = new ResBuyAuctionGoods();
            res.id = req.id;
            Actor buyer = session.entered;
            Listing listing = FindListing(req.id);
            if (listing == null)
            {
                res.iRet = ResBuyAuctionGoods.enRetCode.enRetCode_NotGoods;
            }
            else if (buyer.data.actorBasiceData.Gold < listing.info.price)
            {
                res.iRet = ResBuyAuctionGoods.enRetCode.enRetCode_NotGold;
            }
            yield return Reply(ClientCmd.CMD_RES_BUY_AUCTIONGOODS, res);
            if (res.iRet != ResBuyAuctionGoods.enRetCode.enRetCode_Succeed)
            {
                yield break;
            }
            _auction.Remove(listing);
            yield return GiveGoods(buyer, listing.info.goodsID, listing.info.number);
            yield return ChangeMoney(buyer, enMoneyType.enMoneyType_Gold, -listing.info.price);
            KeyValuePair<ClientCmd, object> paid = ChangeMoney(listing.seller, enMoneyType.enMoneyType_Gold, listing.info.price);
            Push(listing.seller, paid.Key, paid.Value);
        }

        [Handles(ClientCmd.CMD_REQ_ADD_AUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> AddAuctionGoods(Session session, byte[] body)
        {
            ReqAddAuctionGoods req = Read<ReqAddAuctionGoods>(body);
            ResAddAuctionGoods res = new ResAddAuctionGoods();
            Actor seller = session.entered;
            ClientGoodsData goods = FindGoods(seller.data.actorPacketData.GoodsList, req.uidGoods);
            if (goods == null || goods.Number < req.number)
            {
                res.iRet = ResAddAuctionGoods.enRetCode.enRetCode_NotGoods;
                yield return Reply(ClientCmd.CMD_RES_ADD_AUCTIONGOODS, res);
                yield break;
            }
            res.GoodsInfo = FindListing(AddListing(seller, goods.GoodsID, req.number, req.price)).info;
            yield return Reply(ClientCmd.CMD_RES_ADD_AUCTIONGOODS, res);
            yield return TakeGoods(seller, goods, req.number);
        }

        /// <summary>
        /// A new count takes more from the seller's bag, or gives the rest back.
        /// </summary>
        [Handles(ClientCmd.CMD_REQ_CHANGE_AUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> ChangeAuctionGoods(Session session, byte[] body)
        {
            ReqChangeAuctionGoods req = Read<ReqChangeAuctionGoods>(body);
            ResChangeAuctionGoods res = new ResChangeAuctionGoods();
            res.id = req.id;
            res.number = req.number;
            res.price = req.price;
            Actor seller = session.entered;
            Listing listing = FindListing(req.id);
            if (listing == null || listing.seller != seller)
            {
                res.iRet = ResChangeAuctionGoods.enRetCode.enRetCode_NotGoods;
                yield return Reply(ClientCmd.CMD_RES_CHANGE_AUCTIONGOODS, res);
                yield break;
            }
            int more = req.number - listing.info.number;
            ClientGoodsData stack = seller.data.actorPacketData.GoodsList.Find(g => g.GoodsID == listing.info.goodsID);
            if (more > 0 && (stack == null || stack.Number < more))
            {
                res.iRet = ResChangeAuctionGoods.enRetCode.enRetCode_NotNumber;
                yield return Reply(ClientCmd.CMD_RES_CHANGE_AUCTIONGOODS, res);
                yield break;
            }
            listing.info.number = req.number;
            listing.info.price = req.price;
            yield return Reply(ClientCmd.CMD_RES_CHANGE_AUCTIONGOODS, res);
            if (more > 0)
            {
                yield return TakeGoods(seller, stack, more);
            }
            else if (more < 0)
            {
                yield return GiveGoods(seller, listing.info.goodsID, -more);
            }
        }

        [Handles(ClientCmd.CMD_REQ_REMOVE_AUCTIONGOODS)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> RemoveAuctionGoods(Session session, byte[] body)
        {
            ReqRemoveAuctionGoods req = Read<ReqRemoveAuctionGoods>(body);
            ResRemoveAuctionGoods res = new ResRemoveAuctionGoods();
            res.id = req.id;
            Listing listing = FindListing(req.id);
            if (listing == null || listing.seller != session.entered)
            {
                res.iRet = ResRemoveAuctionGoods.enRetCode.enRetCode_NotGoods;
                yield return Reply(ClientCmd.CMD_RES_REMOVE_AUCTIONGOODS, res);
                yield break;
            }
            _auction.Remove(listing);
            yield return Reply(ClientCmd.CMD_RES_REMOVE_AUCTIONGOODS, res);
            yield return GiveGoods(session.entered, listing.info.goodsID, listing.info.number);
        }
    }
}
