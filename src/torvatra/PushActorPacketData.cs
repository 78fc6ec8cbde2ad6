/*
 * Declares the protobuf-net contracts for an inventory. ClientGoodsData describes one item
 * instance, and ClientActorPacketData wraps a capacity, a count and a list of those items.
 * UpdateGoodsData changes one property of one item, addressed by uid and GoodsPropID, while
 * PshUpdatePacketData sends only a new capacity. All fields are tagged required and use varint
 * encoding, and each type keeps unknown tags in an extension object for round-tripping.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	/// <summary>
	/// One item instance. Its uidGoods is a 64-bit per-instance key, while GoodsID is a separate
	/// 32-bit value, so two entries can share a GoodsID yet differ in uidGoods.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientGoodsData")]
	public class ClientGoodsData : IExtensible
	{
		
		private ulong _uidGoods;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="uidGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidGoods
		{
			get { return this._uidGoods; }
			set { this._uidGoods = value; }
		}
		private int _GoodsID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="GoodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GoodsID
		{
			get { return this._GoodsID; }
			set { this._GoodsID = value; }
		}
		private int _Number;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Number
		{
			get { return this._Number; }
			set { this._Number = value; }
		}
		/// <summary>
		/// Binded is an int rather than a bool on the wire, so any integer value round-trips
		/// unchanged.
		/// </summary>
		private int _Binded;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="Binded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Binded
		{
			get { return this._Binded; }
			set { this._Binded = value; }
		}
		/// <summary>
		/// CreateTime is required here, so it is written even when 0. The snapshot's createTime, by
		/// contrast, is omitted at 0.
		/// </summary>
		private uint _CreateTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="CreateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint CreateTime
		{
			get { return this._CreateTime; }
			set { this._CreateTime = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Same shape as UpdateActorBasicData, except that Uid addresses an item and PropID is a
	/// GoodsPropID. Matching an update against ClientGoodsData is done on uidGoods.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UpdateGoodsData")]
	public class UpdateGoodsData : IExtensible
	{
		
		private ulong _Uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Uid
		{
			get { return this._Uid; }
			set { this._Uid = value; }
		}
		private GoodsPropID _PropID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public GoodsPropID PropID
		{
			get { return this._PropID; }
			set { this._PropID = value; }
		}
		private long _PropValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="PropValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long PropValue
		{
			get { return this._PropValue; }
			set { this._PropValue = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Tags 1 and 2 are required scalars, and tag 3 is a repeated message field that is written
	/// once per list element.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientActorPacketData")]
	public class ClientActorPacketData : IExtensible
	{
		
		private int _PacketCapacity;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="PacketCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PacketCapacity
		{
			get { return this._PacketCapacity; }
			set { this._PacketCapacity = value; }
		}
		/// <summary>
		/// GoodsNum travels as its own field. Nothing in these classes ties it to GoodsList.Count,
		/// so a sender may fill them differently.
		/// </summary>
		private int _GoodsNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="GoodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GoodsNum
		{
			get { return this._GoodsNum; }
			set { this._GoodsNum = value; }
		}
		/// <summary>
		/// This list is read-only and pre-created, like the one in ActorEquipData. Decoding appends
		/// to it, so deserializing into an existing instance that already holds items adds to them
		/// rather than replacing them.
		/// </summary>
		private readonly List<ClientGoodsData> _GoodsList = new List<ClientGoodsData>();
		[global::ProtoBuf.ProtoMember(3, Name="GoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClientGoodsData> GoodsList
		{
			get { return this._GoodsList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Holds only the capacity, so the goods list is not resent when just the capacity changes. Tag
	/// 1 matches PacketCapacity in ClientActorPacketData.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PshUpdatePacketData")]
	public class PshUpdatePacketData : IExtensible
	{
		
		private int _PacketCapacity;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="PacketCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PacketCapacity
		{
			get { return this._PacketCapacity; }
			set { this._PacketCapacity = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
