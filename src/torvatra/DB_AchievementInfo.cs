/*
 * Protobuf-net contract for one achievement entry with an id, a count and a state. All three are
 * required signed integers under tags 2 to 4, so each is written even when it is 0.
 * DB_AchievementPartData holds these entries in its achievementList.
 */
namespace torvatra
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_AchievementInfo")]
	public class DB_AchievementInfo : ProtoBuf.IExtensible
	{
		
		private int _id;
		
		private int _count;
		
		private int _state;
		private ProtoBuf.IExtension extensionObject;
		public DB_AchievementInfo()
		{
		}
		
		/// <summary>
		/// Unknown tags are kept in extensionObject, which is created on first request only when
		/// createIfMissing is true.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired=true, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired=true, Name="count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get
			{
				return this._count;
			}
			set
			{
				this._count = value;
			}
		}
		
		[ProtoBuf.ProtoMember(4, IsRequired=true, Name="state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get
			{
				return this._state;
			}
			set
			{
				this._state = value;
			}
		}
	}
}
