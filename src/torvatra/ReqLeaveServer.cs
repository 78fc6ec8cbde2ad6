/*
 * Carries a user id and a 64-bit actor id as required varints at numbers 1 and 2, the same layout
 * as the first two fields of ReqEnterServer. The matching ResLeaveServer holds its result as a
 * plain int.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ReqLeaveServer")]
    public class ReqLeaveServer : IExtensible
    {
        
        private int _UserID;
        /// <summary>
        /// ulong ids above long.MaxValue still encode, each as a ten-byte varint.
        /// </summary>
        private ulong _Uid;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="UserID", DataFormat=DataFormat.TwosComplement)]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="Uid", DataFormat=DataFormat.TwosComplement)]
        public ulong Uid
        {
            get
            {
                return this._Uid;
            }
            set
            {
                this._Uid = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
