/*
 * Defines a title as a protobuf-net message with a required numeric id and a required name.
 * Unknown fields are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace torvatra{
[Serializable, ProtoContract(Name=@"TitleInfo")]
public class TitleInfo : IExtensible
{
    public TitleInfo() {}

    private uint _id;
    /// <summary>
    /// A uint with TwosComplement is written as a plain varint, so an id of 300 takes two bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
        get { return _id; }
        set { _id = value; }
    }
    private string _name;
    [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
        get { return _name; }
        set { _name = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
