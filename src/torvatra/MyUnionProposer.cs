/*
 * Describes one applicant in a list of join requests: an actor id, a name, a level and an online
 * or offline flag. Its protobuf-net tags run from 2 to 5. Tag 1 is not declared, so any data
 * arriving under it goes to the extension object.
 */
using System;
using ProtoBuf;

namespace torvatra
{    
	[global::ProtoBuf.ProtoContract(Name=@"MyUnionProposer")]
	[Serializable]
	public class MyUnionProposer : global::ProtoBuf.IExtensible
	{
		public MyUnionProposer() {}
		
		/// <summary>
		/// Unsigned 64-bit id written as a varint, which takes up to ten bytes for large values.
		/// </summary>
		private ulong _UidActor;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong UidActor
		{
			get { return _UidActor; }
			set { _UidActor = value; }
		}
		private string _nameActor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nameActor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nameActor
		{
			get { return _nameActor; }
			set { _nameActor = value; }
		}
		private uint _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private MyUnionProposer.enLineType _lineType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"lineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MyUnionProposer.enLineType lineType
		{
			get { return _lineType; }
			set { _lineType = value; }
		}
		
		/// <summary>
		/// enOnLine is 0, the default for the field, so a new instance reads as online until
		/// lineType is set.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"enLineType")]
		public enum enLineType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"enOnLine", Value=0)]
			enOnLine = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"enOffLine", Value=1)]
			enOffLine = 1
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
