/*
 * Defines a protobuf-net contract for one actor: a 64-bit id, a name string, two integer ids and a
 * repeated list of integers. ResCreateActor and ResGetActor both nest it, so its field numbers and
 * formats have to stay fixed for both of them to decode.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="ActorInfo")]
    public class ActorInfo : IExtensible
    {
        
        private ulong _Uid;
        private string _strNmae;
        private int _facadeID;
        private int _modelID;
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills this same list when
        /// decoding. An empty list writes nothing on the wire, and merging into an existing
        /// instance appends to what the list already holds.
        /// </summary>
        private readonly List<int> _equipList = new List<int>();
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="Uid", DataFormat=DataFormat.TwosComplement)]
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
        
        [ProtoMember(2, IsRequired=true, Name="strNmae", DataFormat=DataFormat.Default)]
        public string strNmae
        {
            get
            {
                return this._strNmae;
            }
            set
            {
                this._strNmae = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="facadeID", DataFormat=DataFormat.TwosComplement)]
        public int facadeID
        {
            get
            {
                return this._facadeID;
            }
            set
            {
                this._facadeID = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="modelID", DataFormat=DataFormat.TwosComplement)]
        public int modelID
        {
            get
            {
                return this._modelID;
            }
            set
            {
                this._modelID = value;
            }
        }
        
        [ProtoMember(5, Name="equipList", DataFormat=DataFormat.TwosComplement)]
        public List<int> equipList
        {
            get
            {
                return this._equipList;
            }
        }
        /// <summary>
        /// Gives protobuf-net the slot that keeps field numbers it does not know, so they survive a
        /// decode and re-encode; the slot is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
