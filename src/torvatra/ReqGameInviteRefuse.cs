/*
 * Carries a single 64-bit actor id, uidActor, as a required varint at field number 2, with number
 * 1 left unused. ResGameInviteRefuse holds only an OK or Fail code.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ReqGameInviteRefuse")]
    public class ReqGameInviteRefuse : IExtensible
    {
        
        private ulong _uidActor;
        private IExtension extensionObject;
        
        [ProtoMember(2, IsRequired=true, Name="uidActor", DataFormat=DataFormat.TwosComplement)]
        public ulong uidActor
        {
            get
            {
                return this._uidActor;
            }
            set
            {
                this._uidActor = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
