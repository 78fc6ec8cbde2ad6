/*
 * Protobuf-net contract that groups an achievement list with three required scalars: a current
 * title id, a point total and a 32-bit unsigned value. The scalars use tags 2 to 4 and are written
 * even when they are 0. The list uses tag 5 and holds DB_AchievementInfo entries as embedded
 * messages. DB_ActorOtherData carries an instance of this type as its tag 7 member.
 */
namespace torvatra
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name="DB_AchievementPartData")]
	public class DB_AchievementPartData : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly global::System.Collections.Generic.List<DB_AchievementInfo> _achievementList = new global::System.Collections.Generic.List<DB_AchievementInfo>();
		
		private int _CurTitleID;
		
		private uint _achievementPoint;
		
		/// <summary>
		/// Unsigned, so all 32 bits are usable without a sign. A value with only the top bit set,
		/// 0x80000000, still encodes as a five-byte varint.
		/// </summary>
		private uint _takeAwardBit;
		public DB_AchievementPartData()
		{
		}
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		
		[ProtoBuf.ProtoMember(2, IsRequired=true, Name="CurTitleID", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public int CurTitleID
		{
			get
			{
				return this._CurTitleID;
			}
			set
			{
				this._CurTitleID = value;
			}
		}
		
		[ProtoBuf.ProtoMember(3, IsRequired=true, Name="achievementPoint", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint achievementPoint
		{
			get
			{
				return this._achievementPoint;
			}
			set
			{
				this._achievementPoint = value;
			}
		}
		
		[ProtoBuf.ProtoMember(4, IsRequired=true, Name="takeAwardBit", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
		public uint takeAwardBit
		{
			get
			{
				return this._takeAwardBit;
			}
			set
			{
				this._takeAwardBit = value;
			}
		}
		/// <summary>
		/// Getter only over a readonly list created at construction, so it is never null, and
		/// reading a message appends entries to it.
		/// </summary>
		[ProtoBuf.ProtoMember(5, DataFormat=ProtoBuf.DataFormat.Default, Name="achievementList")]
		public global::System.Collections.Generic.List<DB_AchievementInfo> achievementList
		{
			get
			{
				return this._achievementList;
			}
		}
	}
}
