/*
 * Carries three floats, x, y and z, at field numbers 1 to 3, each required and written with
 * FixedSize. FixedSize stores each float in four bytes, so a full vector always costs fifteen
 * bytes: three one-byte tags plus twelve bytes of values, whatever the numbers are.
 */
namespace torvatra
{
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="pbVector3")]
    public class pbVector3 : IExtensible
    {
        
        private float _x;
        private float _y;
        private float _z;
        private IExtension extensionObject;
        
        /// <summary>
        /// x is required, so it is written even when it is 0f, and a zero vector still takes the
        /// full fifteen bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="x", DataFormat=DataFormat.FixedSize)]
        public float x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="y", DataFormat=DataFormat.FixedSize)]
        public float y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="z", DataFormat=DataFormat.FixedSize)]
        public float z
        {
            get
            {
                return this._z;
            }
            set
            {
                this._z = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
