/*
 * Names an actor by its 64-bit UidActor together with the int UserID; both are required varints at
 * numbers 1 and 2. ResDeleteActor carries only a result code.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="ReqDeleteActor")]
    public class ReqDeleteActor : IExtensible
    {
        
        /// <summary>
        /// Declared ulong, like ActorInfo.Uid, so any id that ActorInfo holds fits here unchanged.
        /// </summary>
        private ulong _UidActor;
        private int _UserID;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="UidActor", DataFormat=DataFormat.TwosComplement)]
        public ulong UidActor
        {
            get
            {
                return this._UidActor;
            }
            set
            {
                this._UidActor = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="UserID", DataFormat=DataFormat.TwosComplement)]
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
