namespace torvatra
{
  /// <summary>
  /// Fight data of a hero. Only held in a field of CommonPropProcessComponent; no member is read,
  /// so it carries none.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroFightInfo")]
  public partial class HeroFightInfo : global::ProtoBuf.IExtensible
  {
    public HeroFightInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
