/*
 * Declares protobuf-net message contracts for a request and reply protocol: goods use, buffer add
 * and remove, composition, chat, a block list, and paged rankings. Each class only holds values;
 * protobuf-net reads the ProtoMember attributes to encode and decode them. That makes the field
 * numbers, formats and enum values the wire contract, and changing any of them breaks peers
 * already built against it. Replies that answer a request repeat the request's values at the same
 * field numbers and add a status enum at tag 1. Every class implements IExtensible, so fields this
 * contract does not know survive a decode followed by a re-encode.
 */
namespace torvatra {
    
    /// <summary>
    /// Reply with a status and one command string: iRet at tag 1 and strCmd at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReSManager")]
    public class ReSManager : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The enum travels as a plain varint of its number. IsRequired makes protobuf-net write
        /// the field even at its default, so an OK reply still carries the bytes 08 00: key 1 with
        /// varint type, then value 0.
        /// </summary>
        private torvatra.ReSManager.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public torvatra.ReSManager.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 field. With tag 2 the key
        /// byte is 0x12, so "abc" encodes as 12 03 61 62 63.
        /// </summary>
        private string _strCmd;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="strCmd", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string strCmd
        {
            get { return _strCmd; }
            set { _strCmd = value; }
        }
        /// <summary>
        /// Starts null and is only filled through GetExtensionObject below. It holds fields read
        /// off the wire that have no ProtoMember here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This enum belongs to ReSManager alone. Other replies declare their own enRetCode with
        /// the same contract name but different members, so a status above 1 must be read with the
        /// enum of the reply it came in.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
        }
        /// <summary>
        /// Hands the ref field to protobuf-net's Extensible helper. With createIfMissing true the
        /// helper creates the buffer and stores it in extensionObject. The serializer uses this to
        /// keep unknown fields on read and write them back out on write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request naming one goods item by uidGoods. Its field numbering starts at 2, and the reply
    /// below reuses that number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqUseGoods")]
    public class ReqUseGoods : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A ulong sent as a varint: ids up to 127 take one byte, and ids at or above 2^63 take
        /// ten.
        /// </summary>
        private ulong _uidGoods;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="uidGoods", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidGoods
        {
            get { return _uidGoods; }
            set { _uidGoods = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Reply to ReqUseGoods. It repeats uidGoods at the same tag 2, adds goodsID at tag 3 and puts
    /// the status at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResUseGoods")]
    public class ResUseGoods : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds one of the five codes below. All three fields are required, so a failure reply
        /// still writes uidGoods and goodsID, as 0 if they were never set.
        /// </summary>
        private torvatra.ResUseGoods.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public torvatra.ResUseGoods.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private ulong _uidGoods;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="uidGoods", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidGoods
        {
            get { return _uidGoods; }
            set { _uidGoods = value; }
        }
        /// <summary>
        /// TwosComplement on an int sign-extends to 64 bits before varint encoding. A negative
        /// goodsID such as -1 therefore costs ten bytes; only DataFormat.ZigZag would shorten it.
        /// </summary>
        private int _goodsID;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="goodsID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int goodsID
        {
            get { return _goodsID; }
            set { _goodsID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Codes 2 to 4 exist only in this reply. The code 2 here means NoGoods, while ResChat uses
        /// 2 for NoRecver.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoGoods", Value=2)]
            enRetCode_NoGoods = 2,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_UseLevelLimit", Value=3)]
            enRetCode_UseLevelLimit = 3,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_CDTimeLimit", Value=4)]
            enRetCode_CDTimeLimit = 4,
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Wraps one nested ClientBufferInfo at tag 2. DataFormat.Default on a class-typed member
    /// writes it as a length-prefixed sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PshAddBuffer")]
    public class PshAddBuffer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nothing here creates a default instance, so this stays null until a caller assigns it or
        /// a decode fills it.
        /// </summary>
        private ClientBufferInfo _bufferinfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="bufferinfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public ClientBufferInfo bufferinfo
        {
            get { return _bufferinfo; }
            set { _bufferinfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Carries only the buffer's int id at tag 2, encoded as a varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PshRemoveBuffer")]
    public class PshRemoveBuffer : global::ProtoBuf.IExtensible
    {
        private int _BufferID;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="BufferID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int BufferID
        {
            get { return _BufferID; }
            set { _BufferID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request with two int values at tags 2 and 3. ResComposite reuses the same numbers and names
    /// for them, so a reply can be matched to its request by these values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqComposite")]
    public class ReqComposite : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Plain int varint. Nothing in this class checks its range; a negative value is written as
        /// ten bytes.
        /// </summary>
        private int _Composition;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Composition", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Composition
        {
            get { return _Composition; }
            set { _Composition = value; }
        }
        private int _FragmentGoodsID;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="FragmentGoodsID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int FragmentGoodsID
        {
            get { return _FragmentGoodsID; }
            set { _FragmentGoodsID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Reply to ReqComposite. Composition and FragmentGoodsID come back at the request's tags 2 and
    /// 3, with the status at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResComposite")]
    public class ResComposite : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds one of the seven codes below, from 0 for OK to 6 for NoPacketSpace.
        /// </summary>
        private torvatra.ResComposite.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public torvatra.ResComposite.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _Composition;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Composition", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Composition
        {
            get { return _Composition; }
            set { _Composition = value; }
        }
        private int _FragmentGoodsID;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="FragmentGoodsID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int FragmentGoodsID
        {
            get { return _FragmentGoodsID; }
            set { _FragmentGoodsID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Failure codes 2 to 6 are specific to this reply. Since only the number is sent,
        /// renumbering or reordering a member changes its meaning for peers built against the old
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoGoods", Value=2)]
            enRetCode_NoGoods = 2,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoKey", Value=3)]
            enRetCode_NoKey = 3,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoFragment", Value=4)]
            enRetCode_NoFragment = 4,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoGold", Value=5)]
            enRetCode_NoGold = 5,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoPacketSpace", Value=6)]
            enRetCode_NoPacketSpace = 6,
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Chat request. All five fields are required, so each is written even at its default: a zero
    /// receverID and empty strings still go on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqChat")]
    public class ReqChat : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The sender's id as a ulong varint, at tag 1.
        /// </summary>
        private ulong _senderID;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="senderID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong senderID
        {
            get { return _senderID; }
            set { _senderID = value; }
        }
        private string _senderName;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="senderName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        /// <summary>
        /// enChatChannel is declared outside this class. TwosComplement writes its numeric value as
        /// a varint.
        /// </summary>
        private enChatChannel _ChatChannel;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="ChatChannel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public enChatChannel ChatChannel
        {
            get { return _ChatChannel; }
            set { _ChatChannel = value; }
        }
        /// <summary>
        /// Because the field is required, 0 is still written. A decoder cannot tell "not set" from
        /// 0 here.
        /// </summary>
        private ulong _receverID;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="receverID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong receverID
        {
            get { return _receverID; }
            set { _receverID = value; }
        }
        /// <summary>
        /// The length prefix counts UTF-8 bytes, not characters. For example, "héllo" has 5
        /// characters but a prefix of 6, because é takes two bytes.
        /// </summary>
        private string _chatMsg;
        [global::ProtoBuf.ProtoMember(5, IsRequired=true, Name="chatMsg", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string chatMsg
        {
            get { return _chatMsg; }
            set { _chatMsg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Chat reply holding only a status. It does not repeat any field of ReqChat.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResChat")]
    public class ResChat : global::ProtoBuf.IExtensible
    {
        private torvatra.ResChat.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public torvatra.ResChat.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Code 2 here means NoRecver; the same number means NoGoods in ResUseGoods and
        /// ResComposite.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_NoRecver", Value=2)]
            enRetCode_NoRecver = 2,
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Request carrying an actor id at tag 2 and a name at tag 3. ResAddBlack repeats both at the
    /// same tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqAddBlack")]
    public class ReqAddBlack : global::ProtoBuf.IExtensible
    {
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        /// <summary>
        /// A length-prefixed UTF-8 string. It is required, so an empty name is still written with a
        /// prefix of 0.
        /// </summary>
        private string _actorName;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="actorName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string actorName
        {
            get { return _actorName; }
            set { _actorName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Reply to ReqAddBlack. It has the status at tag 1 and repeats uidActor and actorName at tags
    /// 2 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResAddBlack")]
    public class ResAddBlack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only OK and Fail exist, so a failure here carries no reason code.
        /// </summary>
        private torvatra.ResAddBlack.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public torvatra.ResAddBlack.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        private string _actorName;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="actorName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string actorName
        {
            get { return _actorName; }
            set { _actorName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Unlike ReqAddBlack, this request names the actor by id alone, at tag 2, with no name field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqRemoveBlack")]
    public class ReqRemoveBlack : global::ProtoBuf.IExtensible
    {
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Reply to ReqRemoveBlack. It repeats uidActor at tag 2 beside the status at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResRemoveBlack")]
    public class ResRemoveBlack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only OK and Fail exist, as in ResAddBlack.
        /// </summary>
        private torvatra.ResRemoveBlack.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="iRet", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public torvatra.ResRemoveBlack.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoContract(Name="enRetCode")]
        public enum enRetCode
        {
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_OK", Value=0)]
            enRetCode_OK = 0,
            
            [global::ProtoBuf.ProtoEnum(Name="enRetCode_Fail", Value=1)]
            enRetCode_Fail = 1,
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Page request made of a start offset at tag 2 and a row count at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqGetRank")]
    public class ReqGetRank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain int varint. This class checks neither offset nor count, so negative or oversized
        /// values are sent as given.
        /// </summary>
        private int _offset;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="offset", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        private int _count;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="count", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One row of the experience ranking. Tags 1 to 5 follow the same layout as TorvatraRankRecord
    /// and LearningRankRecord, and only tag 6 and beyond differ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ExpRankRecord")]
    public class ExpRankRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The actor's id as a ulong varint. The same tag 1 holds it in TorvatraRankRecord and
        /// LearningRankRecord.
        /// </summary>
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        /// <summary>
        /// The row's position as an int. It is sent per row, not derived from the row's index in
        /// RankRecordList.
        /// </summary>
        private int _Rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Rank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private int _HeadIcon;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="HeadIcon", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeadIcon
        {
            get { return _HeadIcon; }
            set { _HeadIcon = value; }
        }
        private string _ActorName;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="ActorName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string ActorName
        {
            get { return _ActorName; }
            set { _ActorName = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(5, IsRequired=true, Name="Level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// An int, so it holds at most 2,147,483,647. TorvatraRankRecord.Score uses a long for its
        /// tag 6 instead.
        /// </summary>
        private int _Exp;
        [global::ProtoBuf.ProtoMember(6, IsRequired=true, Name="Exp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One page of the experience ranking. It uses tags 1, 3, 4, 5 and 7. MyExp, AllCount, Count
    /// and MyRanking are required, while the row list is not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResGetRankExp")]
    public class ResGetRankExp : global::ProtoBuf.IExtensible
    {
        private int _MyExp;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="MyExp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int MyExp
        {
            get { return _MyExp; }
            set { _MyExp = value; }
        }
        /// <summary>
        /// AllCount and Count are each written as given. Neither is computed from RankRecordList,
        /// and nothing here keeps Count equal to the list's length.
        /// </summary>
        private int _AllCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="AllCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int AllCount
        {
            get { return _AllCount; }
            set { _AllCount = value; }
        }
        private int _Count;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="Count", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds decoded rows to this
        /// instance, and a decoded object never has a null list. Each row is written as its own
        /// length-prefixed record with tag 5, and an empty list writes nothing. Decoding a second
        /// payload into the same object appends: two pages of 10 rows give 20.
        /// </summary>
        private readonly global::System.Collections.Generic.List<torvatra.ExpRankRecord> _RankRecordList = new global::System.Collections.Generic.List<torvatra.ExpRankRecord>();
        [global::ProtoBuf.ProtoMember(5, Name="RankRecordList", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<torvatra.ExpRankRecord> RankRecordList
        {
            get { return _RankRecordList; }
        }
        private int _MyRanking;
        /// <summary>
        /// MyRanking uses tag 7 here but tag 8 in ResGetRankTorvatra. The numbers are not shared
        /// across these replies.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired=true, Name="MyRanking", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int MyRanking
        {
            get { return _MyRanking; }
            set { _MyRanking = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One row of the Torvatra ranking. Score is a long here, so one row can hold values beyond the
    /// int range.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TorvatraRankRecord")]
    public class TorvatraRankRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 5 match ExpRankRecord and LearningRankRecord, so code that reads only those
        /// tags can treat the three row types alike.
        /// </summary>
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        private int _Rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Rank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private int _HeadIcon;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="HeadIcon", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeadIcon
        {
            get { return _HeadIcon; }
            set { _HeadIcon = value; }
        }
        private string _ActorName;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="ActorName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string ActorName
        {
            get { return _ActorName; }
            set { _ActorName = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(5, IsRequired=true, Name="Level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// This field is a 64-bit varint. ResGetRankTorvatra.MyScore is only an int, so a score
        /// above 2,147,483,647 fits in a row but not in MyScore.
        /// </summary>
        private long _Score;
        [global::ProtoBuf.ProtoMember(6, IsRequired=true, Name="Score", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public long Score
        {
            get { return _Score; }
            set { _Score = value; }
        }
        /// <summary>
        /// An int at tag 7. This class gives it no scale or range.
        /// </summary>
        private int _WinRate;
        [global::ProtoBuf.ProtoMember(7, IsRequired=true, Name="WinRate", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int WinRate
        {
            get { return _WinRate; }
            set { _WinRate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Torvatra ranking page. It uses tags 1 to 5 and 8, leaving tags 6 and 7 unused.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResGetRankTorvatra")]
    public class ResGetRankTorvatra : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An int at tag 1. It is sent as given and is not computed from any row.
        /// </summary>
        private int _MyScore;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="MyScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int MyScore
        {
            get { return _MyScore; }
            set { _MyScore = value; }
        }
        /// <summary>
        /// An int at tag 2, sent as given. Its meaning is not defined by this class.
        /// </summary>
        private int _MyWinRate;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="MyWinRate", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int MyWinRate
        {
            get { return _MyWinRate; }
            set { _MyWinRate = value; }
        }
        /// <summary>
        /// AllCount and Count are sent as given. Count is not derived from RankRecordList and may
        /// differ from its length.
        /// </summary>
        private int _AllCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="AllCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int AllCount
        {
            get { return _AllCount; }
            set { _AllCount = value; }
        }
        private int _Count;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="Count", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        /// <summary>
        /// Filled by adding decoded rows to this readonly instance, one length-prefixed tag-5
        /// record per row. Merging into an existing object appends rows rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<torvatra.TorvatraRankRecord> _RankRecordList = new global::System.Collections.Generic.List<torvatra.TorvatraRankRecord>();
        [global::ProtoBuf.ProtoMember(5, Name="RankRecordList", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<torvatra.TorvatraRankRecord> RankRecordList
        {
            get { return _RankRecordList; }
        }
        private int _MyRanking;
        /// <summary>
        /// A required int, written even when 0. At tag 8 it comes after the list's tag 5 in encoded
        /// order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired=true, Name="MyRanking", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int MyRanking
        {
            get { return _MyRanking; }
            set { _MyRanking = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// A ranking row with the same tags 1 to 5 as the other row types, plus LearningNum at tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LearningRankRecord")]
    public class LearningRankRecord : global::ProtoBuf.IExtensible
    {
        private ulong _uidActor;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="uidActor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get { return _uidActor; }
            set { _uidActor = value; }
        }
        private int _Rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Rank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private int _HeadIcon;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="HeadIcon", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeadIcon
        {
            get { return _HeadIcon; }
            set { _HeadIcon = value; }
        }
        private string _ActorName;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="ActorName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string ActorName
        {
            get { return _ActorName; }
            set { _ActorName = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(5, IsRequired=true, Name="Level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// An int at tag 6, the tag that ExpRankRecord gives to Exp and TorvatraRankRecord to
        /// Score. Decoding one row type's bytes as another would therefore read this value under
        /// the other type's meaning.
        /// </summary>
        private int _LearningNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired=true, Name="LearningNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int LearningNum
        {
            get { return _LearningNum; }
            set { _LearningNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
}
