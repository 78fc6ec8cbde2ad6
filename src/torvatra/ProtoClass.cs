/*
 * Declares protobuf-net message contracts that hold no logic: each class is a property bag whose
 * ProtoMember tag numbers and DataFormat settings fix its wire layout, so a tag or format change
 * breaks compatibility with any peer still using the old layout. The messages cover friend
 * lookups, home visits, thumbs-up, removal, add requests, online lists, and mail summaries.
 * ResLookFriend nests FriendDetailInfo at tag 3, and EmailInfo nests a repeated AttachmentInfo at
 * tag 9. Req and Res types with the same suffix both carry uidFriend at tag 2. The serializer
 * fills scalars through the setters and fills collections by adding to the get-only lists.
 */
namespace torvatra
{
  /// <summary>
  /// Friend profile payload nested inside ResLookFriend: the three actor sections are required
  /// submessages and the union fields are optional, so the two union fields can be absent on the
  /// wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendDetailInfo")]
  public class FriendDetailInfo : global::ProtoBuf.IExtensible
  {
    private ClientActorBasicData _ActorBasicData;
    private ActorEquipData _EquipData;
    private ActorSkillData _SkillData;
    /// <summary>
    /// Starts as string.Empty instead of null, so an instance built by the serializer from a
    /// message with no field 5 still reads back an empty union name.
    /// </summary>
    private string _unionName = string.Empty;
    private enUnionDuty _unionDuty;
    private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// IsRequired makes protobuf-net write this field on every serialization;
		/// DataFormat.Default on a class type means a length-prefixed submessage, so tag 2 is keyed
		/// by byte 0x12 followed by the nested byte count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ActorBasicData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ClientActorBasicData ActorBasicData
		{
			get { return _ActorBasicData; }
			set { _ActorBasicData = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"EquipData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ActorEquipData EquipData
		{
			get { return _EquipData; }
			set { _EquipData = value; }
		}
		/// <summary>
		/// Tags 2 to 4 are the only required members here; field 1 is never declared in this class,
		/// so an incoming field 1 is not bound to any property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SkillData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ActorSkillData SkillData
		{
			get { return _SkillData; }
			set { _SkillData = value; }
		}
		/// <summary>
		/// Because the DefaultValue matches the field's initial value, an empty union name is left
		/// off the wire entirely and reappears as "" on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"unionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string unionName
		{
			get { return _unionName; }
			set { _unionName = value; }
		}
		/// <summary>
		/// TwosComplement writes the enum's underlying integer as a plain varint, and DefaultValue
		/// means a value equal to enUnionDuty_Chairman is not written, so any reader that sees no
		/// field 6 has to treat the duty as that member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"unionDuty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(enUnionDuty.enUnionDuty_Chairman)]
		public enUnionDuty unionDuty
		{
			get { return _unionDuty; }
			set { _unionDuty = value; }
		}
    /// <summary>
    /// Explicit IExtensible implementation: protobuf-net stores fields it cannot map to a property
    /// in extensionObject, creating it lazily only when createIfMissing is true, so unknown data
    /// survives a read-then-write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a friend lookup: a result code, the looked-up id, and the detail block, which is sent
  /// only when it is non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResLookFriend")]
  public class ResLookFriend : global::ProtoBuf.IExtensible
  {
    private ResLookFriend.enRetCode _iRet;
    private ulong _uidFriend;
    private FriendDetailInfo _DetailInfo;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Each Res type declares its own nested enRetCode; the numbers do not line up across types
    /// (FailNoFriend is 2 here but 3 in ResThumpUpFriend), so codes must never be cast from one
    /// reply type to another.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      /// <summary>
      /// enRetCode_OK and enRetCode_Succ share value 0, so both compare equal to a decoded 0, and
      /// Enum.ToString on that value may print either name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
      /// <summary>Same value as enRetCode_OK; PlayInforManager compares against this name.</summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Succ", Value=0)]
      enRetCode_Succ = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoFriend", Value=2)]
      enRetCode_FailNoFriend = 2
    }
  
		/// <summary>
		/// Tag 1 as a varint gives key byte 0x08; since the field is required, a success reply
		/// always begins with the two bytes 08 00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResLookFriend.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		/// <summary>
		/// Unsigned varint with no zigzag step: for example uidFriend = 300 becomes key 0x10 then
		/// bytes AC 02, since 300 = 0b100101100 is split into 7-bit groups, lowest group first,
		/// with the continuation bit set on the first byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
		/// <summary>
		/// With DefaultValue(null) the detail block is omitted whenever it is null, and a reply
		/// without field 3 leaves the property null, so code reading a non-OK reply must check it
		/// before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DetailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FriendDetailInfo DetailInfo
		{
			get { return _DetailInfo; }
			set { _DetailInfo = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying only the target friend's id at tag 2; tag 1 is not declared.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqVisitFriendHome")]
  public class ReqVisitFriendHome : global::ProtoBuf.IExtensible
  {
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a home visit, shaped like ResLookFriend but with home data at tag 3 in place of the
  /// detail block.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResVisitFriendHome")]
  public class ResVisitFriendHome : global::ProtoBuf.IExtensible
  {
    private ResVisitFriendHome.enRetCode _iRet;
    private ulong _uidFriend;
    private ClientHomeData _FriendHomeData;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Same numbering as ResLookFriend.enRetCode, including the OK/Succ alias on 0, but a separate
    /// type, so values still need an explicit conversion between the two.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
      /// <summary>Same value as enRetCode_OK; HomeLandEdit compares against this name.</summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Succ", Value=0)]
      enRetCode_Succ = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoFriend", Value=2)]
      enRetCode_FailNoFriend = 2
    }
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResVisitFriendHome.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
		/// <summary>
		/// Optional submessage omitted when null; a failure reply normally decodes with this left
		/// null, so callers must check iRet or test for null before reading the home data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FriendHomeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ClientHomeData FriendHomeData
		{
			get { return _FriendHomeData; }
			set { _FriendHomeData = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Thumbs-up request: one friend id, encoded exactly like the other single-id requests in this
  /// namespace.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqThumpUpFriend")]
  public class ReqThumpUpFriend : global::ProtoBuf.IExtensible
  {
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResThumpUpFriend")]
  public class ResThumpUpFriend : global::ProtoBuf.IExtensible
  {
    private ResThumpUpFriend.enRetCode _iRet;
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Adds FailHaveThumpUp at 2, which pushes FailNoFriend to 3 in this enum only.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailHaveThumpUp", Value=2)]
      enRetCode_FailHaveThumpUp = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_FailNoFriend", Value=3)]
      enRetCode_FailNoFriend = 3
    }
  
		/// <summary>
		/// Always written; a reader gets one of the four declared codes or, if a peer sends a newer
		/// number, an undeclared integer held in the enum.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResThumpUpFriend.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Removal request holding only the friend id at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRemoveFriend")]
  public class ReqRemoveFriend : global::ProtoBuf.IExtensible
  {
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a removal: only OK or Fail, plus the id the request named.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRemoveFriend")]
  public class ResRemoveFriend : global::ProtoBuf.IExtensible
  {
    private ResRemoveFriend.enRetCode _iRet;
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResRemoveFriend.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as ReqRemoveFriend (ulong at tag 2), so the two serialize to identical bytes for
  /// the same id and only the surrounding dispatch tells them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PshRemoveFriend")]
  public class PshRemoveFriend : global::ProtoBuf.IExtensible
  {
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Batch accept request: any number of ids, including none, in one repeated field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAgreeAddFriend")]
  public class ReqAgreeAddFriend : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created up front so the list is never null; callers fill it with Add, and
    /// protobuf-net also adds into this same instance when it deserializes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _uidFriendList = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Repeated and not packed: every id is written as its own key 0x10 plus varint, so three
		/// ids produce three separate tag-2 entries in list order. An empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"uidFriendList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> uidFriendList
		{
			get { return _uidFriendList; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Batch accept result split into two repeated fields: ids the peer accepted at tag 2 and ids it
  /// rejected at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAgreeAddFriend")]
  public class ResAgreeAddFriend : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both lists are never null; deserializing into an instance that already holds ids appends
    /// rather than replaces, so a reused object must be cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _uidFriendListOk = new global::System.Collections.Generic.List<ulong>();
    private readonly global::System.Collections.Generic.List<ulong> _uidFriendListFail = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Example: if the request named 5, 6 and 7 and only 6 failed, the wire holds 10 05, 10 07,
		/// 18 06 (tags 2, 2, 3).
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"uidFriendListOk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> uidFriendListOk
		{
			get { return _uidFriendListOk; }
		}
		[global::ProtoBuf.ProtoMember(3, Name=@"uidFriendListFail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> uidFriendListFail
		{
			get { return _uidFriendListFail; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notice with the outcome of an add request: a flag and the two ids involved, all required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PshAddFriend")]
  public class PshAddFriend : global::ProtoBuf.IExtensible
  {
    private bool _IsAgree;
    private ulong _uidAsk;
    private ulong _uidAgree;
    private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Bool as a varint, so key 0x08 followed by 00 or 01; required, so false is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsAgree
		{
			get { return _IsAgree; }
			set { _IsAgree = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidAsk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidAsk
		{
			get { return _uidAsk; }
			set { _uidAsk = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"uidAgree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidAgree
		{
			get { return _uidAgree; }
			set { _uidAgree = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Refusal request naming the single id to refuse.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRefuseAddFriend")]
  public class ReqRefuseAddFriend : global::ProtoBuf.IExtensible
  {
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a refusal: OK or Fail plus the echoed id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRefuseAddFriend")]
  public class ResRefuseAddFriend : global::ProtoBuf.IExtensible
  {
    private ResRefuseAddFriend.enRetCode _iRet;
    private ulong _uidFriend;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ResRefuseAddFriend.enRetCode iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidFriend
		{
			get { return _uidFriend; }
			set { _uidFriend = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying one actor id at tag 2; the reply returns ids in a list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetUidListOnline")]
  public class ReqGetUidListOnline : global::ProtoBuf.IExtensible
  {
    private ulong _uidActor;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get { return _uidActor; }
			set { _uidActor = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply holding an unbounded repeated ulong list; an empty reply puts no bytes on the wire for
  /// it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetUidListOnline")]
  public class ResGetUidListOnline : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Get-only and pre-created, so the property is never null even when no ids come back.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _uidFriend = new global::System.Collections.Generic.List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, Name=@"uidFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> uidFriend
		{
			get { return _uidFriend; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One mail attachment: its kind, an amount, and for goods an item id plus a flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttachmentInfo")]
  public class AttachmentInfo : global::ProtoBuf.IExtensible
  {
    private AttachmentInfo.enAttachment _Type;
    private int _Number;
    private int _GoodsID;
    private bool _Binded;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Wire values 0 to 2; a peer sending another number still decodes, but into an undeclared enum
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enAttachment")]
    public enum enAttachment
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enAttachment_Gold", Value=0)]
      enAttachment_Gold = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enAttachment_Ticket", Value=1)]
      enAttachment_Ticket = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enAttachment_Goods", Value=2)]
      enAttachment_Goods = 2
    }
  
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AttachmentInfo.enAttachment Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		/// <summary>
		/// Signed int with TwosComplement: a negative amount is sign-extended to 64 bits and costs
		/// ten bytes, while 1 to 127 cost one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Number
		{
			get { return _Number; }
			set { _Number = value; }
		}
		/// <summary>
		/// Optional with default 0, so a zero GoodsID is not written and an absent field reads back
		/// as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GoodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int GoodsID
		{
			get { return _GoodsID; }
			set { _GoodsID = value; }
		}
		/// <summary>
		/// false matches the field's initial value, so only true is written (key 0x28, byte 01).
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Binded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool Binded
		{
			get { return _Binded; }
			set { _Binded = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One mail entry: eight required header and body fields, a repeated attachment list, and three
  /// optional fields written only when they differ from their defaults.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmailInfo")]
  public class EmailInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Plain unsigned varint; the id is required, so 0 is still written.
    /// </summary>
    private uint _MailID;
    private EmailInfo.enEmailType _Type;
    private uint _SendTime;
    private ulong _Sender;
    /// <summary>
    /// Required strings with no initializer: a freshly constructed EmailInfo holds null here until
    /// the setters run.
    /// </summary>
    private string _SenderName;
    private string _Title;
    private string _Context;
    /// <summary>
    /// Pre-created so attachments are added in place; deserialization appends each decoded
    /// AttachmentInfo to this instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AttachmentInfo> _attachmentList = new global::System.Collections.Generic.List<AttachmentInfo>();
    private bool _Readed;
    private string _OriginalContext = string.Empty;
    private uint _OriginalTime;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoContract(Name=@"enEmailType")]
    public enum enEmailType
    {
            
      /// <summary>
      /// Wire values 0 to 4 for the mail categories.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"enEmailType_SystemNotic", Value=0)]
      enEmailType_SystemNotic = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enEmailType_SystemAward", Value=1)]
      enEmailType_SystemAward = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enEmailType_FriendPresent", Value=2)]
      enEmailType_FriendPresent = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enEmailType_Auction", Value=3)]
      enEmailType_Auction = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enEmailType_Actor", Value=4)]
      enEmailType_Actor = 4
    }
  
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint MailID
		{
			get { return _MailID; }
			set { _MailID = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public EmailInfo.enEmailType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		/// <summary>
		/// Unsigned 32-bit varint, so values up to 4294967295 fit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint SendTime
		{
			get { return _SendTime; }
			set { _SendTime = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Sender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Sender
		{
			get { return _Sender; }
			set { _Sender = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SenderName
		{
			get { return _SenderName; }
			set { _SenderName = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Title
		{
			get { return _Title; }
			set { _Title = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Context", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Context
		{
			get { return _Context; }
			set { _Context = value; }
		}
		/// <summary>
		/// Each attachment is its own length-prefixed entry keyed 0x4A (tag 9, wire type 2),
		/// written in list order; an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name=@"attachmentList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AttachmentInfo> attachmentList
		{
			get { return _attachmentList; }
		}
  		/// <summary>
  		/// Omitted when false; a message without field 10 decodes as unread because the field
  		/// starts false.
  		/// </summary>
  		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Readed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool Readed
		{
			get { return _Readed; }
			set { _Readed = value; }
		}
		/// <summary>
		/// Starts as string.Empty and defaults to "", so an empty value is never written and an
		/// absent field reads back as "" rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"OriginalContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string OriginalContext
		{
			get { return _OriginalContext; }
			set { _OriginalContext = value; }
		}
		/// <summary>
		/// Zero is the default and is skipped on write, so only a nonzero value takes up bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"OriginalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint OriginalTime
		{
			get { return _OriginalTime; }
			set { _OriginalTime = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mail summary request with a single actor id at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetMailInfo")]
  public class ReqGetMailInfo : global::ProtoBuf.IExtensible
  {
    private ulong _uidActor;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get { return _uidActor; }
			set { _uidActor = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mail counts for one actor, both signed ints; all three fields are required and are written
  /// even when the counts are zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetMailInfo")]
  public class ResGetMailInfo : global::ProtoBuf.IExtensible
  {
    private ulong _uidActor;
    private int _UnreadNum;
    private int _AllCount;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get { return _uidActor; }
			set { _uidActor = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UnreadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnreadNum
		{
			get { return _UnreadNum; }
			set { _UnreadNum = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AllCount
		{
			get { return _AllCount; }
			set { _AllCount = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same tags and types as ResGetMailInfo, so the two produce identical bytes for identical
  /// values; only message dispatch distinguishes a pushed update from a reply.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PshUpdateMailInfo")]
  public class PshUpdateMailInfo : global::ProtoBuf.IExtensible
  {
    private ulong _uidActor;
    private int _UnreadNum;
    private int _AllCount;
    private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong uidActor
		{
			get { return _uidActor; }
			set { _uidActor = value; }
		}
		/// <summary>
		/// Signed varint: a count of 0 still goes out as 18 00 because the field is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UnreadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnreadNum
		{
			get { return _UnreadNum; }
			set { _UnreadNum = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AllCount
		{
			get { return _AllCount; }
			set { _AllCount = value; }
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
