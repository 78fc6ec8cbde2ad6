/*
 * Declares the move-building request/response pair and a server push that updates one home
 * property at a time. The move response carries the result code plus the object ID and position,
 * so a reply can be matched to its request by UidObject and applied with the position it reports.
 * PshUpdateHomeProp holds a single enPropID key with an int value, so changing several properties
 * takes several messages.
 */
namespace torvatra
{
    /// <summary>
    /// Both fields are required: the object to move, and its target as a pbVector3 sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReqHomeMoveBuilding")]
    [global::System.Serializable]
    public class ReqHomeMoveBuilding : global::ProtoBuf.IExtensible
    {
        private ulong _UidObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UidObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UidObject
        {
            get { return _UidObject; }
            set { _UidObject = value; }
        }

        private pbVector3 _position;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Its enRetCode is a separate nested type from the add and remove enums. It has the same 0, 1
    /// and 3 members and the same duplicate zero name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ResHomeMoveBuilding")]
    [global::System.Serializable]
    public class ResHomeMoveBuilding : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,
            /// <summary>Same value as enRetCode_OK; HomeLandEdit compares against this name.</summary>
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Succ", Value = 0)]
            enRetCode_Succ = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_Fail", Value = 1)]
            enRetCode_Fail = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoGoods", Value = 3)]
            enRetCode_NoGoods = 3
        }

        /// <summary>
        /// Required, so a zero code is written explicitly rather than left to the reader's default.
        /// </summary>
        private ResHomeMoveBuilding.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResHomeMoveBuilding.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        private ulong _UidObject;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UidObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UidObject
        {
            get { return _UidObject; }
            set { _UidObject = value; }
        }

        /// <summary>
        /// The reported position is a separate field from the request's, so a receiver can take
        /// this one as the result of the move.
        /// </summary>
        private pbVector3 _position;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A push carrying one property change. Tags start at 2, so a tag-1 field from a peer would be
    /// held only in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PshUpdateHomeProp")]
    [global::System.Serializable]
    public class PshUpdateHomeProp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// propid selects which property the value applies to. Renumbering these members breaks
        /// peers that use the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"enPropID")]
        public enum enPropID
        {

            [global::ProtoBuf.ProtoEnum(Name = @"enPropID_mapid", Value = 0)]
            enPropID_mapid = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"enPropID_prosperity", Value = 1)]
            enPropID_prosperity = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"enPropID_visitNum", Value = 2)]
            enPropID_visitNum = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"enPropID_flower", Value = 3)]
            enPropID_flower = 3
        }

        private PshUpdateHomeProp.enPropID _propid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"propid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PshUpdateHomeProp.enPropID propid
        {
            get { return _propid; }
            set { _propid = value; }
        }

        /// <summary>
        /// A signed int under TwosComplement, so a negative value costs ten bytes on the wire. A
        /// value of 0 is still sent because the member is required.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
