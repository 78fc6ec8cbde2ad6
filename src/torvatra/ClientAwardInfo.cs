/*
 * Carries one award entry in network messages as a kind from the nested enum plus two unsigned
 * numbers whose meaning depends on that kind. protobuf-net reads and writes the class by the field
 * numbers in its attributes. Those numbers, 1 to 3, and the enum's numeric values are what the
 * sending and receiving sides must agree on. Renaming a member is harmless, but renumbering one is
 * not.
 */
namespace torvatra
{
  /// <summary>
  /// One award line (activities, sign-in, lottery, union tasks, achievement boxes). param1 holds
  /// the amount for currency-like types and the item template id for item-like types; param2 is
  /// then the item count. enAwardType keeps the numbers of the top-level enAwardType (Skill.cs) for
  /// the members both share; the rest follow on from 12.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientAwardInfo")]
  public partial class ClientAwardInfo : global::ProtoBuf.IExtensible
  {
    public ClientAwardInfo() {}

    /// <summary>
    /// Sent as the enum's integer value as a varint. Because the field is required, it is written
    /// even when it holds 0, a value no member of enAwardType names.
    /// </summary>
    private global::torvatra.ClientAwardInfo.enAwardType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::torvatra.ClientAwardInfo.enAwardType type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Required, so it is always written, even at zero. It is unsigned, so it can never carry a
    /// negative amount or id.
    /// </summary>
    private uint _param1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint param1
    {
      get { return _param1; }
      set { _param1 = value; }
    }

    /// <summary>
    /// Unsigned varint: a count of 3 takes one byte on the wire, and counts from 128 up to 16383
    /// take two.
    /// </summary>
    private uint _param2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint param2
    {
      get { return _param2; }
      set { _param2 = value; }
    }

    /// <summary>
    /// What travels is each member's Value number, not its position in the list. No member holds 9,
    /// so giving a member a new number would make messages from the other side decode as a
    /// different kind.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"enAwardType")]
    public enum enAwardType
    {
      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Gold", Value=1)]
      enAwardType_Gold = 1,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Exp", Value=2)]
      enAwardType_Exp = 2,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Vitality", Value=3)]
      enAwardType_Vitality = 3,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Learning", Value=4)]
      enAwardType_Learning = 4,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_SkillProp", Value=5)]
      enAwardType_SkillProp = 5,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_FuncProp", Value=6)]
      enAwardType_FuncProp = 6,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Debris", Value=7)]
      enAwardType_Debris = 7,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Build", Value=8)]
      enAwardType_Build = 8,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Score", Value=10)]
      enAwardType_Score = 10,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Title", Value=11)]
      enAwardType_Title = 11,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Diamond", Value=12)]
      enAwardType_Diamond = 12,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Contribution", Value=13)]
      enAwardType_Contribution = 13,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Honor", Value=14)]
      enAwardType_Honor = 14,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Boom", Value=15)]
      enAwardType_Boom = 15,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Achievement", Value=16)]
      enAwardType_Achievement = 16,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Power", Value=17)]
      enAwardType_Power = 17,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Equip", Value=18)]
      enAwardType_Equip = 18,

      [global::ProtoBuf.ProtoEnum(Name=@"enAwardType_Object", Value=19)]
      enAwardType_Object = 19
    }

    /// <summary>
    /// Holds any fields this contract does not declare, so a message with extra fields keeps them
    /// when it is read and written again. GetExtensionObject only creates the store when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
