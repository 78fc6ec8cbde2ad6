/*
 * Declares the shop listing exchange. ReqGetShopSellGoodsList asks for the goods list, passing a
 * LastUpdateTime and an optional NpcID. ResGetShopSellGoodsList returns a new LastUpdateTime, a
 * repeated list of ShopSellGoodsInfo entries and optional ints. Each ShopSellGoodsInfo describes
 * one item on sale: its price, limits, label, flags and currency, all required and so written even
 * when zero. The optional ints default to 0 and are omitted when 0, so a receiver cannot tell an
 * explicit 0 from an absent field.
 */
namespace torvatra
{
    [global::ProtoBuf.ProtoContract(Name = @"ShopSellGoodsInfo")]
    [global::System.Serializable]
    public class ShopSellGoodsInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A label chosen per item, sent as its integer value, 0 to 3.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"enLabel")]
        public enum enLabel
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enLabel_Common", Value = 0)]
            enLabel_Common = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"enLabel_Discount", Value = 1)]
            enLabel_Discount = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"enLabel_Hot", Value = 2)]
            enLabel_Hot = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"enLabel_Recommend", Value = 3)]
            enLabel_Recommend = 3
        }

        private int _GoodsID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GoodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GoodsID
        {
            get { return _GoodsID; }
            set { _GoodsID = value; }
        }

        private int _Price;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        /// <summary>
        /// BuyUpLimit, BuyLevel and SellCount are signed ints; this class applies no range to them.
        /// </summary>
        private int _BuyUpLimit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"BuyUpLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuyUpLimit
        {
            get { return _BuyUpLimit; }
            set { _BuyUpLimit = value; }
        }

        private ShopSellGoodsInfo.enLabel _Label;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ShopSellGoodsInfo.enLabel Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        /// <summary>
        /// A plain int. This class applies no scale or range to it and does not combine it with
        /// Price.
        /// </summary>
        private int _DiscountRate;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"DiscountRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DiscountRate
        {
            get { return _DiscountRate; }
            set { _DiscountRate = value; }
        }

        /// <summary>
        /// IsShow and IsCanGive are ints, not bools, so any integer from the peer is kept. The
        /// class does not clamp them to 0 or 1.
        /// </summary>
        private int _IsShow;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"IsShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsShow
        {
            get { return _IsShow; }
            set { _IsShow = value; }
        }

        private int _IsCanGive;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"IsCanGive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IsCanGive
        {
            get { return _IsCanGive; }
            set { _IsCanGive = value; }
        }

        private int _BuyLevel;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"BuyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuyLevel
        {
            get { return _BuyLevel; }
            set { _BuyLevel = value; }
        }

        private int _SellCount;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"SellCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SellCount
        {
            get { return _SellCount; }
            set { _SellCount = value; }
        }

        /// <summary>
        /// Currency is set per item, so one list may mix entries priced in different enMoneyType
        /// values.
        /// </summary>
        private enMoneyType _MoneyType;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"MoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public enMoneyType MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::ProtoBuf.ProtoContract(Name = @"ReqGetShopSellGoodsList")]
    [global::System.Serializable]
    public class ReqGetShopSellGoodsList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A required uint, so 0 is still sent. This class only carries the value and does not
        /// compare it with the response's LastUpdateTime.
        /// </summary>
        private uint _LastUpdateTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint LastUpdateTime
        {
            get { return _LastUpdateTime; }
            set { _LastUpdateTime = value; }
        }

        /// <summary>
        /// Optional with default 0. A zero NpcID is not written, and a request that omits tag 2
        /// reads back as 0.
        /// </summary>
        private int _NpcID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"NpcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int NpcID
        {
            get { return _NpcID; }
            set { _NpcID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::ProtoBuf.ProtoContract(Name = @"ResGetShopSellGoodsList")]
    [global::System.Serializable]
    public class ResGetShopSellGoodsList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoGold", Value = 3)]
            enRetCode_NoGold = 3
        }

        private uint _LastUpdateTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint LastUpdateTime
        {
            get { return _LastUpdateTime; }
            set { _LastUpdateTime = value; }
        }

        /// <summary>
        /// Get-only and readonly: callers can add and remove items but cannot replace the list, and
        /// protobuf-net appends decoded elements to this instance. Each element is written as its
        /// own tag-2 entry, so an empty list writes nothing and reads back as an empty list, not
        /// null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopSellGoodsInfo> _SellGoodsList = new global::System.Collections.Generic.List<ShopSellGoodsInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"SellGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopSellGoodsInfo> SellGoodsList
        {
            get { return _SellGoodsList; }
        }

        /// <summary>
        /// Optional with default 0. A zero count is not written, and an absent tag 3 reads back as
        /// 0.
        /// </summary>
        private int _todayUpdateCount = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"todayUpdateCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int todayUpdateCount
        {
            get { return _todayUpdateCount; }
            set { _todayUpdateCount = value; }
        }

        /// <summary>
        /// NpcID uses tag 5. Tag 4 is not declared, so a tag-4 field from a peer ends up in the
        /// extension object.
        /// </summary>
        private int _NpcID = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"NpcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int NpcID
        {
            get { return _NpcID; }
            set { _NpcID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
