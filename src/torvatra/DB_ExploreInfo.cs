/*
 * Protobuf-net contract for one explore record: an enExploreType value, a last explore time and a
 * day count, all required under tags 2 to 4. DB_TuJianPartData keeps these records in its
 * ExploreList.
 */
namespace torvatra
{
	[ProtoBuf.ProtoContract(Name="DB_ExploreInfo")]
	[global::System.Serializable]
	public class DB_ExploreInfo : ProtoBuf.IExtensible
	{
		
		private enExploreType _exploreType;
		
		private uint _lastExploreTime;
		
		private int _ExploreDayCount;
		private ProtoBuf.IExtension extensionObject;
		public DB_ExploreInfo()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		/// <summary>
		/// The enum is written by its numeric value, and because it is required it is written even
		/// when that value is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired=true, Name="exploreType", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public enExploreType exploreType
		{
			get
			{
				return this._exploreType;
			}
			set
			{
				this._exploreType = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired=true, Name="lastExploreTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint lastExploreTime
		{
			get
			{
				return this._lastExploreTime;
			}
			set
			{
				this._lastExploreTime = value;
			}
		}
		
		/// <summary>
		/// A signed count encoded as a varint, so a negative value would take ten bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired=true, Name="ExploreDayCount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int ExploreDayCount
		{
			get
			{
				return this._ExploreDayCount;
			}
			set
			{
				this._ExploreDayCount = value;
			}
		}
	}
}
