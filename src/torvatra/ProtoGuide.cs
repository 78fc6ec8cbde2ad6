/*
 * Messages for reading and saving a player's novice-guide step through protobuf-net. ReqGuidePoint
 * asks for the stored step and ResGuidePoint returns it. ReqSaveGuidePoint sends a new step and
 * ResSaveGuidePoint reports the outcome. Both requests name the actor by a ulong uidActor. The
 * step is a uint in both directions, so a value read from ResGuidePoint can go back unchanged in
 * ReqSaveGuidePoint.
 */
namespace torvatra
{
  /// <summary>
  /// 16385 CMD_REQ_GUIDE_POINT: the saved novice-guide step.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuidePoint")]
  public partial class ReqGuidePoint : global::ProtoBuf.IExtensible
  {
    public ReqGuidePoint() {}

    private ulong _uidActor;
    /// <summary>
    /// Written as a plain varint in field 1, even when it is 0, because the field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 16386.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuidePoint")]
  public partial class ResGuidePoint : global::ProtoBuf.IExtensible
  {
    public ResGuidePoint() {}

    private uint _guidePoint;
    /// <summary>
    /// A uint sent as a plain varint: step 0 takes one byte and is still written because the field
    /// is required. Values above int.MaxValue are also representable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guidePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint guidePoint
    {
      get { return _guidePoint; }
      set { _guidePoint = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 16387 CMD_REQ_SAVE_GUIDEPOINT.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSaveGuidePoint")]
  public partial class ReqSaveGuidePoint : global::ProtoBuf.IExtensible
  {
    public ReqSaveGuidePoint() {}

    private ulong _uidActor;
    /// <summary>
    /// Field 1 in both requests, so the actor id sits at the same number whether reading or saving.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }

    private uint _guidePoint;
    /// <summary>
    /// Field 2 here but field 1 in ResGuidePoint. Numbers are per message, so the classes cannot
    /// share a field map.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guidePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint guidePoint
    {
      get { return _guidePoint; }
      set { _guidePoint = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 16388.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSaveGuidePoint")]
  public partial class ResSaveGuidePoint : global::ProtoBuf.IExtensible
  {
    public ResSaveGuidePoint() {}

    private global::torvatra.ResSaveGuidePoint.enRetCode _iRet;
    /// <summary>
    /// Starts at enRetCode_OK, value 0, so an unfilled reply reads as success. The only other
    /// defined value is enRetCode_Fail, 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ResSaveGuidePoint.enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }

    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,

      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }

    /// <summary>
    /// Holds fields this reply does not declare. GetExtensionObject creates the store only when
    /// asked to.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
