/*
 * Defines a protobuf-net message that carries one repeated list of ClientGoodsData entries at wire
 * tag 3. It also has an extension slot that keeps unrecognised fields, so they survive a decode
 * followed by a re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ActorEquipData")]
	public class ActorEquipData : IExtensible
	{
		/// <summary>
		/// The list is created once and exposed only through a getter, so it is never null.
		/// protobuf-net appends decoded items into this same instance, and an empty list writes
		/// nothing to the wire.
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
}
