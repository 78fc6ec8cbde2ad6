/*
 * Declares the protobuf-net contracts for an actor's skills: SkillInfo pairs a skill id with its
 * level, and ActorSkillData holds a repeated list of them under tag 2. Each type keeps unknown
 * tags in an extension object, so fields it does not declare survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SkillInfo")]
	public class SkillInfo : IExtensible
	{
		
		/// <summary>
		/// SkillInfo's tags are 2 and 3, so a peer's schema must use those numbers for SkillID and
		/// Level to decode into these members.
		/// </summary>
		private int _SkillID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillID
		{
			get { return this._SkillID; }
			set { this._SkillID = value; }
		}
		private int _Level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Level
		{
			get { return this._Level; }
			set { this._Level = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActorSkillData")]
	public class ActorSkillData : IExtensible
	{
		
		/// <summary>
		/// A read-only list that is never null. Each element is written under tag 2 as a nested
		/// message, and decoding appends elements in wire order.
		/// </summary>
		private readonly List<SkillInfo> _SkillList = new List<SkillInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="SkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SkillInfo> SkillList
		{
			get { return this._SkillList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
