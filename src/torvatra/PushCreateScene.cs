/*
 * Describes a scene with a map id, a 64-bit scene id and a list of ClientObjectData entries. The
 * list is at field 10, leaving numbers 3 to 9 unused. PushDestroyScene carries a SceneID of the
 * same type, number and format.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="PushCreateScene")]
    public class PushCreateScene : IExtensible
    {
        
        private int _MapID;
        private ulong _SceneID;
        /// <summary>
        /// The list is getter-only and readonly, so decoding adds each repeated entry to it. An
        /// empty list is left off the wire entirely and decodes back to an empty list.
        /// </summary>
        private readonly List<ClientObjectData> _NpcList = new List<ClientObjectData>();
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="MapID", DataFormat=DataFormat.TwosComplement)]
        public int MapID
        {
            get
            {
                return this._MapID;
            }
            set
            {
                this._MapID = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="SceneID", DataFormat=DataFormat.TwosComplement)]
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
        
        [ProtoMember(10, Name="NpcList", DataFormat=DataFormat.Default)]
        public List<ClientObjectData> NpcList
        {
            get
            {
                return this._NpcList;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
