/*
 * Collects the fields used to create an actor: a user id, a name string, two ids for look and
 * model, two optional ints and four required ints. The ten fields are numbered 1 to 10 with no
 * gaps. sex and age are the only optional ones, so protobuf-net omits them when they hold 0, and a
 * reader that finds them absent gets 0 again. strNmae and facadeID use the same numbers as in
 * ActorInfo, while modelID is 10 here and 4 there.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="ReqCreateActor")]
    public class ReqCreateActor : IExtensible
    {
        
        /// <summary>
        /// UserID is an int, unlike the ulong actor ids. As a signed varint a value like 1000 takes
        /// two bytes, and any negative value takes ten.
        /// </summary>
        private int _UserID;
        private string _strNmae;
        private int _facadeID;
        private int _sex;
        private int _age;
        private int _Energy;
        private int _Intelligence;
        private int _Charm;
        private int _Lucky;
        private int _modelID;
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
        
        /// <summary>
        /// DefaultValue(0) together with IsRequired=false means a sex of 0 is not written at all,
        /// so sending 0 and sending nothing decode the same way.
        /// </summary>
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="sex", DataFormat=DataFormat.TwosComplement)]
        public int sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }
        
        /// <summary>
        /// The same rule applies as for sex: an age of 0 is skipped on the wire, while a small
        /// nonzero age such as 25 costs two bytes, one for the tag and one for the value.
        /// </summary>
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="age", DataFormat=DataFormat.TwosComplement)]
        public int age
        {
            get
            {
                return this._age;
            }
            set
            {
                this._age = value;
            }
        }
        
        /// <summary>
        /// Energy through Lucky (fields 6 to 9) are required, so each is written even when it is 0,
        /// unlike sex and age.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="Energy", DataFormat=DataFormat.TwosComplement)]
        public int Energy
        {
            get
            {
                return this._Energy;
            }
            set
            {
                this._Energy = value;
            }
        }
        
        [ProtoMember(7, IsRequired=true, Name="Intelligence", DataFormat=DataFormat.TwosComplement)]
        public int Intelligence
        {
            get
            {
                return this._Intelligence;
            }
            set
            {
                this._Intelligence = value;
            }
        }
        
        [ProtoMember(8, IsRequired=true, Name="Charm", DataFormat=DataFormat.TwosComplement)]
        public int Charm
        {
            get
            {
                return this._Charm;
            }
            set
            {
                this._Charm = value;
            }
        }
        
        [ProtoMember(9, IsRequired=true, Name="Lucky", DataFormat=DataFormat.TwosComplement)]
        public int Lucky
        {
            get
            {
                return this._Lucky;
            }
            set
            {
                this._Lucky = value;
            }
        }
        
        /// <summary>
        /// modelID has the highest number, 10. For numbers up to 15 the tag still fits in one byte.
        /// </summary>
        [ProtoMember(10, IsRequired=true, Name="modelID", DataFormat=DataFormat.TwosComplement)]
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
