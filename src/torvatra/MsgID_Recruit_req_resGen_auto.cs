/*
 * Message contracts for allocating actor property values, serialized with protobuf-net.
 * ActorPropInfo pairs a property id with an integer, and both the request and the response carry a
 * list of these pairs under tag 2. The response adds a result code.
 */
namespace torvatra 
{
    /// <summary>
    /// One property and value pair. PropID's type is declared elsewhere and goes on the wire as its
    /// integer value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActorPropInfo")]
  public class ActorPropInfo : global::ProtoBuf.IExtensible
  {
    public ActorPropInfo() {}

    private ActorPropID _PropID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActorPropID PropID
    {
      get { return _PropID; }
      set { _PropID = value; }
    }
    private int _Value;
    /// <summary>
    /// A plain varint int, so a negative Value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAllocProp")]
  public class ReqAllocProp : global::ProtoBuf.IExtensible
  {
    public ReqAllocProp() {}


    /// <summary>
    /// The list has a getter only, so decoded pairs are appended to this instance. An empty list
    /// sends nothing and decodes back as empty. Each pair becomes its own tag 2 record, and
    /// duplicates of one PropID are all kept in order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActorPropInfo> _Prop = new global::System.Collections.Generic.List<ActorPropInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActorPropInfo> Prop
    {
      get { return _Prop; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAllocProp")]
  public class ResAllocProp : global::ProtoBuf.IExtensible
  {
    public ResAllocProp() {}

    private enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    /// <summary>
    /// Uses the same tag 2 and append-on-read behavior as the request list, with iRet at tag 1
    /// ahead of it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActorPropInfo> _Prop = new global::System.Collections.Generic.List<ActorPropInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActorPropInfo> Prop
    {
      get { return _Prop; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Because two names share the value 0, a decoded 0 compares equal to both enRetCode_OK and
      /// enRetCode_Succ. ToString may return either name.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
      /// <summary>Same value as enRetCode_OK; PlayInforManager compares against this name.</summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Succ", Value=0)]
      enRetCode_Succ = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      /// <summary>
      /// Values 2 and 3 name specific failures beyond the generic Fail at 1.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_ErrPropID", Value=2)]
      enRetCode_ErrPropID = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoProp", Value=3)]
      enRetCode_NoProp = 3
    }
  
  }
}
