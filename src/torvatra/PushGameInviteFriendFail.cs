/*
 * Carries one actor name as a required length-delimited string at field number 2, with field 1
 * unused. Any other fields a sender includes are kept in the extension object rather than dropped.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="PushGameInviteFriendFail")]
    public class PushGameInviteFriendFail : IExtensible
    {
        
        private string _ActorName;
        private IExtension extensionObject;
        
        [ProtoMember(2, IsRequired=true, Name="ActorName", DataFormat=DataFormat.Default)]
        public string ActorName
        {
            get
            {
                return this._ActorName;
            }
            set
            {
                this._ActorName = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
