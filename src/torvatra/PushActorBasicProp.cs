/*
 * Declares two protobuf-net contracts: a full snapshot of an actor's basic properties, and a
 * single-property change addressed by a 64-bit uid and an ActorPropID. Tags 1 to 20 of the
 * snapshot are marked required, so their numeric members are written even when they are zero; only
 * createTime at tag 21 is optional. Integer members use TwosComplement, the plain varint form, in
 * which a small positive int takes one or two bytes but any negative int takes ten. Both types
 * park unknown tags in an extension object, so fields this class does not declare are re-emitted
 * on the next serialization.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	/// <summary>
	/// Each property pairs a private backing field with a ProtoMember attribute, and the tag number
	/// is the field's only identity on the wire. Renumbering a member, or reusing a number for
	/// another member, breaks decoding against any peer that uses the current numbering.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientActorBasicData")]
	public class ClientActorBasicData : IExtensible
	{
		
		/// <summary>
		/// A ulong with TwosComplement is written as an unsigned varint. The full 64-bit range
		/// round-trips, and values at 2^63 or above take ten bytes.
		/// </summary>
		private ulong _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uid
		{
			get { return this._uid; }
			set { this._uid = value; }
		}
		private string _szNickName;
		/// <summary>
		/// Strings with DataFormat.Default are written as length-prefixed UTF-8, so a nickname of n
		/// bytes costs n plus the length prefix plus the tag byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="szNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szNickName
		{
			get { return this._szNickName; }
			set { this._szNickName = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return this._level; }
			set { this._level = value; }
		}
		private int _sex;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sex
		{
			get { return this._sex; }
			set { this._sex = value; }
		}
		private int _age;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int age
		{
			get { return this._age; }
			set { this._age = value; }
		}
		private int _exp;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return this._exp; }
			set { this._exp = value; }
		}
		/// <summary>
		/// Gold, Ticket and the other counters are 32-bit signed. A value above 2,147,483,647
		/// cannot be held here, although the update message's 64-bit PropValue could carry one.
		/// </summary>
		private int _Gold;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Gold
		{
			get { return this._Gold; }
			set { this._Gold = value; }
		}
		private int _Ticket;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="Ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Ticket
		{
			get { return this._Ticket; }
			set { this._Ticket = value; }
		}
		private int _Learning;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="Learning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Learning
		{
			get { return this._Learning; }
			set { this._Learning = value; }
		}
		private int _Facade;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="Facade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Facade
		{
			get { return this._Facade; }
			set { this._Facade = value; }
		}
		private int _VipLevel;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int VipLevel
		{
			get { return this._VipLevel; }
			set { this._VipLevel = value; }
		}
		private int _PropPoint;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="PropPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PropPoint
		{
			get { return this._PropPoint; }
			set { this._PropPoint = value; }
		}
		private int _Energy;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="Energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Energy
		{
			get { return this._Energy; }
			set { this._Energy = value; }
		}
		private int _Intelligence;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name="Intelligence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Intelligence
		{
			get { return this._Intelligence; }
			set { this._Intelligence = value; }
		}
		private int _Charm;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name="Charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Charm
		{
			get { return this._Charm; }
			set { this._Charm = value; }
		}
		private int _Lucky;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name="Lucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Lucky
		{
			get { return this._Lucky; }
			set { this._Lucky = value; }
		}
		private int _Model;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name="Model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Model
		{
			get { return this._Model; }
			set { this._Model = value; }
		}
		private int _TotalRecharge;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name="TotalRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalRecharge
		{
			get { return this._TotalRecharge; }
			set { this._TotalRecharge = value; }
		}
		private string _Title;
		/// <summary>
		/// Title is the second string in the snapshot. Like szNickName it is flagged required, with
		/// no default declared.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name="Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Title
		{
			get { return this._Title; }
			set { this._Title = value; }
		}
		private int _Liveness;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name="Liveness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Liveness
		{
			get { return this._Liveness; }
			set { this._Liveness = value; }
		}
		/// <summary>
		/// createTime is the one optional member. Because DefaultValue is 0, protobuf-net skips
		/// writing it when it equals 0, and a missing tag leaves it at 0. A receiver therefore
		/// cannot tell a time of 0 from an absent field.
		/// </summary>
		private uint _createTime;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint createTime
		{
			get { return this._createTime; }
			set { this._createTime = value; }
		}

		/// <summary>
		/// Holds any fields read from the wire whose tags this class does not declare, so they are
		/// written back out when the object is serialized again. The extension object is only
		/// allocated when GetExtensionObject is called with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Carries one property change for one actor as a triple: Uid selects the actor, PropID selects
	/// the property, and PropValue holds the value. Unlike the snapshot, all three tags are
	/// required here.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UpdateActorBasicData")]
	public class UpdateActorBasicData : IExtensible
	{
		
		private ulong _Uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="Uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Uid
		{
			get { return this._Uid; }
			set { this._Uid = value; }
		}
		private ActorPropID _PropID;
		/// <summary>
		/// The enum is written as a varint of its underlying integer. Reordering ActorPropID
		/// members changes the numbers that are sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ActorPropID PropID
		{
			get { return this._PropID; }
			set { this._PropID = value; }
		}
		/// <summary>
		/// PropValue is 64-bit, so it covers every int-typed member of the snapshot; for example, a
		/// Gold of 2,147,483,647 fits with room to spare. Narrowing it back to int on the receiving
		/// side is left to the caller.
		/// </summary>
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
}
