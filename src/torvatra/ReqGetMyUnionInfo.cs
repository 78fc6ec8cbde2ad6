/*
 * Request message carrying a single ulong union ID as tag 2. It has the same shape as
 * ReqApplyUnion but a separate contract name.
 */
using System;
using ProtoBuf;

namespace torvatra
{
	[Serializable, ProtoContract(Name = @"ReqGetMyUnionInfo")]
	public class ReqGetMyUnionInfo : IExtensible
	{
		private ulong _unionID;
		[ProtoMember(2, IsRequired = true, Name = @"unionID", DataFormat = DataFormat.TwosComplement)]
		public ulong unionID
		{
			get { return _unionID; }
			
			set { _unionID = value; }
		}
		private IExtension extensionObject;

		/// <summary>
		/// Allocates extension storage only when called with createIfMissing true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
