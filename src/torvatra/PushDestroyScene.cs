/*
 * Names a scene by its 64-bit SceneID, the only field, which is written as a required varint at
 * number 1 even when it is 0. Unknown fields are kept through the extension slot.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="PushDestroyScene")]
    public class PushDestroyScene : IExtensible
    {
        
        private ulong _SceneID;
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="SceneID", DataFormat=DataFormat.TwosComplement)]
        public ulong SceneID
        {
            get
            {
                return this._SceneID;
            }
            set
            {
                this._SceneID = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
