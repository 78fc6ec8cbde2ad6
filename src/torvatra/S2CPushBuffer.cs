/*
 * Declares the protobuf-net contracts for timed effects: ClientBufferInfo pairs an id with a
 * remaining time, and ActorBufferData carries a repeated list of them under tag 2. Each type keeps
 * unknown tags in an extension object so fields it does not declare are re-emitted.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ClientBufferInfo")]
	public class ClientBufferInfo : IExtensible
	{
		
		private int _BufferID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="BufferID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BufferID
		{
			get { return this._BufferID; }
			set { this._BufferID = value; }
		}
		/// <summary>
		/// RemainTime uses tag 4 while BufferID uses tag 2, so the two tags are not consecutive.
		/// Because it is a signed int, a negative value is accepted and costs ten bytes on the
		/// wire.
		/// </summary>
		private int _RemainTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="RemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RemainTime
		{
			get { return this._RemainTime; }
			set { this._RemainTime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActorBufferData")]
	public class ActorBufferData : IExtensible
	{
		
		/// <summary>
		/// A read-only list that is never null. Decoding adds each ClientBufferInfo in wire order,
		/// so deserializing into a reused instance appends to its existing entries.
		/// </summary>
		private readonly List<ClientBufferInfo> _bufferList = new List<ClientBufferInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="bufferList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ClientBufferInfo> bufferList
		{
			get { return this._bufferList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
