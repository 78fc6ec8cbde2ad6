/*
 * Declares the protobuf-net messages for inventory changes and selling: server pushes that add a
 * goods record or remove one by its 64-bit unique ID, and a sell request/response pair. Every
 * field here is required, so each value is written on the wire, zeros included. Each class keeps
 * an extension object for tags it does not declare.
 */
namespace torvatra
{
    /// <summary>
    /// The whole ClientGoodsData record is embedded under tag 1 as a length-delimited sub-message.
    /// Its fields belong to ClientGoodsData.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PushPacketAddGoods")]
    [global::System.Serializable]
    public class PushPacketAddGoods : global::ProtoBuf.IExtensible
    {
        private ClientGoodsData _goodsData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"goodsData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ClientGoodsData goodsData
        {
            get { return _goodsData; }
            set { _goodsData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// A removal identifies the item only by its ulong unique ID; nothing else about the item is
    /// sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PushPacketRemoveGoods")]
    [global::System.Serializable]
    public class PushPacketRemoveGoods : global::ProtoBuf.IExtensible
    {
        private ulong _UidGoods;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UidGoods
        {
            get { return _UidGoods; }
            set { _UidGoods = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The request pairs the item's unique ID with a count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReqSellGoods")]
    [global::System.Serializable]
    public class ReqSellGoods : global::ProtoBuf.IExtensible
    {
        private ulong _uidGoods;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidGoods
        {
            get { return _uidGoods; }
            set { _uidGoods = value; }
        }

        /// <summary>
        /// A signed int under TwosComplement. A negative value still round-trips, but it takes ten
        /// bytes on the wire.
        /// </summary>
        private int _Number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::ProtoBuf.ProtoContract(Name = @"ResSellGoods")]
    [global::System.Serializable]
    public class ResSellGoods : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This enum is nested, so ResSellGoods.enRetCode is a distinct type from the identically
        /// named enums in other responses, even though all share the proto name enRetCode. Its
        /// values are 0, 1 and 3, with no member for 2.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoGoods", Value = 3)]
            enRetCode_NoGoods = 3
        }

        /// <summary>
        /// Required, so enRetCode_OK (value 0) is still written rather than omitted.
        /// </summary>
        private ResSellGoods.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResSellGoods.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        /// <summary>
        /// The response names the item by its int GoodsID, not by the ulong uidGoods sent in
        /// ReqSellGoods. Matching a reply to its request therefore cannot rely on the unique ID.
        /// </summary>
        private int _GoodsID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GoodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GoodsID
        {
            get { return _GoodsID; }
            set { _GoodsID = value; }
        }

        private int _Number;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>
        /// enMoneyType is written as its integer value in a varint, and Money as a signed int in
        /// the same encoding.
        /// </summary>
        private enMoneyType _MoneyType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"MoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public enMoneyType MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; }
        }

        private int _Money;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Money
        {
            get { return _Money; }
            set { _Money = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
