/*
 * Declares the protobuf-net contracts for a home's placed objects. ClientObjectData is one placed
 * object, with two integer identities, two opaque int slots, a nested pbVector3 position and a
 * float rotation. ClientHomeData groups a repeated list of those objects with four optional
 * counters that are omitted from the wire when 0. PushCreateObject and PushDestroyObject declare
 * no fields, so each one's meaning comes entirely from its message type. All types store unknown
 * tags in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
    /// <summary>
    /// The layout follows the other item records: a 64-bit uidObject per instance beside a 32-bit
    /// ObjectID, so both keys are kept separate.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientObjectData")]
    public class ClientObjectData : IExtensible
    {
		
        private ulong _uidObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="uidObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong uidObject
        {
            get { return this._uidObject; }
            set { this._uidObject = value; }
        }
        private int _ObjectID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="ObjectID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ObjectID
        {
            get { return this._ObjectID; }
            set { this._ObjectID = value; }
        }
        private int _data;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int data
        {
            get { return this._data; }
            set { this._data = value; }
        }
        private int _data2;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="data2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int data2
        {
            get { return this._data2; }
            set { this._data2 = value; }
        }
        /// <summary>
        /// With DataFormat.Default, a class-typed member is written as a nested, length-prefixed
        /// pbVector3 message under tag 5.
        /// </summary>
        private pbVector3 _position;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public pbVector3 position
        {
            get { return this._position; }
            set { this._position = value; }
        }
        /// <summary>
        /// FixedSize makes the float a four-byte IEEE 754 value rather than a varint. Every Rotate
        /// therefore costs exactly four bytes plus its tag, whatever the value.
        /// </summary>
        private float _Rotate;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="Rotate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Rotate
        {
            get { return this._Rotate; }
            set { this._Rotate = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
	
    /// <summary>
    /// This type has no members, so an instance with no extension data serializes to zero bytes,
    /// and both messages are identified only by their type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PushCreateObject")]
    public class PushCreateObject : IExtensible
    {
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
	
    /// <summary>
    /// The body is identical to PushCreateObject, so the two cannot be told apart from their
    /// encoded bytes alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PushDestroyObject")]
    public class PushDestroyObject : IExtensible
    {
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientHomeData")]
    public class ClientHomeData : IExtensible
    {
        /// <summary>
        /// A repeated nested message at tag 1, read-only and never null. Each ClientObjectData in
        /// it is written as its own length-prefixed entry.
        /// </summary>
        private readonly List<ClientObjectData> _homeBuildData = new List<ClientObjectData>();
        [global::ProtoBuf.ProtoMember(1, Name="homeBuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ClientObjectData> homeBuildData
        {
            get { return this._homeBuildData; }
        }
        /// <summary>
        /// The four counters are optional with DefaultValue 0. A value of 0 is not written and
        /// reads back as 0, so a home whose counters are all 0 encodes only its object list.
        /// </summary>
        private int _mapid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mapid
        {
            get { return this._mapid; }
            set { this._mapid = value; }
        }
        private int _prosperity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="prosperity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prosperity
        {
            get { return this._prosperity; }
            set { this._prosperity = value; }
        }
        private int _visitNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="visitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int visitNum
        {
            get { return this._visitNum; }
            set { this._visitNum = value; }
        }
        private int _flower;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="flower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flower
        {
            get { return this._flower; }
            set { this._flower = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
