/*
 * Carries only a required int UserID at field 1, the same number and format as in ReqCreateActor,
 * ReqEnterServer and ReqLeaveServer. In ReqDeleteActor, UserID is field 2.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ReqGetActor")]
    public class ReqGetActor : IExtensible
    {
        
        private int _UserID;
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
