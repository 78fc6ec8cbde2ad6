/*
 * Settings for one level: the level number, countCeiling, hasHonor and hasContribution at tags 2
 * to 5. UnionLevelDataList carries a list of these.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"UnionLevelData")]
	public class UnionLevelData : IExtensible
	{
		private int _level;
		[ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			
			set { _level = value; }
		}
		private int _countCeiling;
		/// <summary>
		/// level and countCeiling are int while the two has- fields are ulong, so C# arithmetic
		/// that mixes them needs an explicit cast.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"countCeiling", DataFormat = DataFormat.TwosComplement)]
		public int countCeiling
		{
			get { return _countCeiling; }
			
			set { _countCeiling = value; }
		}
		private ulong _hasHonor;
		/// <summary>
		/// IsRequired makes every field go out even at 0; a level with hasHonor 0 still sends tag 4
		/// with value 0.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"hasHonor", DataFormat = DataFormat.TwosComplement)]
		public ulong hasHonor
		{
			get { return _hasHonor; }
			
			set { _hasHonor = value; }
		}
		private ulong _hasContribution;
		[ProtoMember(5, IsRequired = true, Name = @"hasContribution", DataFormat = DataFormat.TwosComplement)]
		public ulong hasContribution
		{
			get { return _hasContribution; }
			
			set { _hasContribution = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
