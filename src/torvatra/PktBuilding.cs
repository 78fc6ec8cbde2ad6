/*
 * Declares the messages for placing a building on the home map from an inventory item and for
 * removing a placed building. Requests name the item or object by a ulong unique ID. Responses
 * return a nested enRetCode and either the created ClientObjectData or the removed object's ID.
 * Each response enum gives value 0 two names, enRetCode_OK and enRetCode_Succ, so either name
 * matches a zero code read from the wire.
 */
namespace torvatra
{
    /// <summary>
    /// A placement request: the goods UID picks the inventory item, and position is a pbVector3
    /// sub-message. Both are required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReqHomeAddBuilding")]
    [global::System.Serializable]
    public class ReqHomeAddBuilding : global::ProtoBuf.IExtensible
    {
        private ulong _UidGoods;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UidGoods
        {
            get { return _UidGoods; }
            set { _UidGoods = value; }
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

    [global::ProtoBuf.ProtoContract(Name = @"ResHomeAddBuilding")]
    [global::System.Serializable]
    public class ResHomeAddBuilding : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Two members share the value 0, so Enum.ToString on a zero code returns one of the two
        /// names, and which one is not specified. Compare values, not strings.
        /// </summary>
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
        /// Required, so a zero success code is always written.
        /// </summary>
        private ResHomeAddBuilding.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResHomeAddBuilding.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        /// <summary>
        /// Optional with a null default. When the sender leaves buildingObject null, tag 2 is
        /// omitted and the reader sees null. Nothing in this class ties it to iRet, so check it
        /// before use.
        /// </summary>
        private ClientObjectData _buildingObject = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buildingObject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClientObjectData buildingObject
        {
            get { return _buildingObject; }
            set { _buildingObject = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A removal names the placed object by its UidObject rather than by the goods UID used to add
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReqHomeRemoveBuilding")]
    [global::System.Serializable]
    public class ReqHomeRemoveBuilding : global::ProtoBuf.IExtensible
    {
        private ulong _UidObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UidObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UidObject
        {
            get { return _UidObject; }
            set { _UidObject = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::ProtoBuf.ProtoContract(Name = @"ResHomeRemoveBuilding")]
    [global::System.Serializable]
    public class ResHomeRemoveBuilding : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Adds enRetCode_NoPacketSpace (value 4), which the add and move responses lack. Values 0,
        /// 1, 3 and 4 are defined; 2 is not.
        /// </summary>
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
            enRetCode_NoGoods = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"enRetCode_NoPacketSpace", Value = 4)]
            enRetCode_NoPacketSpace = 4
        }

        private ResHomeRemoveBuilding.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResHomeRemoveBuilding.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        /// <summary>
        /// Echoes an object ID, so a reply can be matched to its ReqHomeRemoveBuilding by
        /// UidObject.
        /// </summary>
        private ulong _UidObject;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UidObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UidObject
        {
            get { return _UidObject; }
            set { _UidObject = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
