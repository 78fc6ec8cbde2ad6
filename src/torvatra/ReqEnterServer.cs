/*
 * Carries a user id, a 64-bit actor id and an old server id as three required varints numbered 1
 * to 3. ReqLeaveServer uses the same first two fields at the same numbers and formats, but has no
 * oldServerID.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ReqEnterServer")]
    public class ReqEnterServer : IExtensible
    {
        
        private int _UserID;
        private ulong _Uid;
        /// <summary>
        /// The field is required, so it is sent even when it is 0. A reader therefore always
        /// receives a value and cannot tell 0 from a field the caller never set.
        /// </summary>
        private int _oldServerID;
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
        
        [ProtoMember(3, IsRequired=true, Name="oldServerID", DataFormat=DataFormat.TwosComplement)]
        public int oldServerID
        {
            get
            {
                return this._oldServerID;
            }
            set
            {
                this._oldServerID = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
