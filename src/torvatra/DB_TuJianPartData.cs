/*
 * Protobuf-net contract that holds two lists: DB_TuJianInfo entries under tag 3 and DB_ExploreInfo
 * entries under tag 4. Both are readonly lists created with the object and exposed by getter only,
 * so they are never null and reading a message appends to them. DB_ActorOtherData carries this as
 * its tag 4 member.
 */
namespace torvatra
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_TuJianPartData")]
	public class DB_TuJianPartData : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly global::System.Collections.Generic.List<DB_TuJianInfo> _TuJianInfoList = new global::System.Collections.Generic.List<DB_TuJianInfo>();
		private readonly global::System.Collections.Generic.List<DB_ExploreInfo> _ExploreList = new global::System.Collections.Generic.List<DB_ExploreInfo>();
		public DB_TuJianPartData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		/// <summary>
		/// Tag 3 is the lowest tag in this contract, and each entry is written as an embedded
		/// message.
		/// </summary>
		[ProtoBuf.ProtoMember(3, DataFormat=ProtoBuf.DataFormat.Default, Name="TuJianInfoList")]
		public global::System.Collections.Generic.List<DB_TuJianInfo> TuJianInfoList
		{
			get
			{
				return this._TuJianInfoList;
			}
		}
		[ProtoBuf.ProtoMember(4, DataFormat=ProtoBuf.DataFormat.Default, Name="ExploreList")]
		public global::System.Collections.Generic.List<DB_ExploreInfo> ExploreList
		{
			get
			{
				return this._ExploreList;
			}
		}
	}
}
