/*
 * Request message pairing a union name with a logo index; the two fields travel as tags 2 and 3.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqCreateUnion")]
	public class ReqCreateUnion : IExtensible
	{
		private string _UnionName;
		/// <summary>
		/// A required string; protobuf-net writes it as length-prefixed UTF-8.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"UnionName", DataFormat = DataFormat.Default)]
		public string UnionName
		{
			get { return _UnionName; }
			
			set { _UnionName = value; }
		}
		private int _logoIndex;
		/// <summary>
		/// A signed int in TwosComplement varint form, so a negative index would take ten bytes on
		/// the wire.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"logoIndex", DataFormat = DataFormat.TwosComplement)]
		public int logoIndex
		{
			get { return _logoIndex; }
			
			set { _logoIndex = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
