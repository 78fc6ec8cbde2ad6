/*
 * Message contracts for learning features, serialized with protobuf-net: fetching a player's
 * learning list, adding an entry, changing one property of an entry, claiming gold from an entry,
 * and reading or claiming daily awards, plus a request for random award data. Each class is a
 * property bag whose members carry a fixed field number. The serializer writes each value under
 * that number and reads it back into the backing field. No class holds logic or shared state. Most
 * responses nest their own enRetCode enum, and two responses return data with no code at all.
 */
namespace torvatra 
{
    /// <summary>
    /// Sends only the actor id; the reply is ResGetLearningList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetLearningList")]
  public class ReqGetLearningList : global::ProtoBuf.IExtensible
  {
    public ReqGetLearningList() {}


    private ulong _uidActor;
    /// <summary>
    /// Only tag 2 goes on the wire, not the name, so renaming the property leaves the format
    /// unchanged but changing the number breaks any peer still using 2. Because the field is
    /// required, it is written even when uidActor is 0. TwosComplement on an unsigned type is a
    /// plain varint: 5 takes one byte, and values above 2^63 take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    /// <summary>
    /// Holds any fields whose tags this class does not declare, so they are written back out if the
    /// message is serialized again. It stays null until GetExtensionObject is called with
    /// createIfMissing true. The same pattern repeats in every class below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// One learning entry, used both as a list item in ResGetLearningList and as the payload of
      /// ReqAddLearning.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LearningInfo")]
  public class LearningInfo : global::ProtoBuf.IExtensible
  {
    public LearningInfo() {}

    private int _LearningID;
    /// <summary>
    /// TwosComplement is a plain varint of the int, so small positives are short and negatives are
    /// long: 300 encodes in two bytes, while -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LearningID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearningID
    {
      get { return _LearningID; }
      set { _LearningID = value; }
    }
    private bool _IsReaded;
    /// <summary>
    /// A bool with the default format is a varint 0 or 1. Since the field is required, false is
    /// still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsReaded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsReaded
    {
      get { return _IsReaded; }
      set { _IsReaded = value; }
    }
    private int _GoldHasGot;
    /// <summary>
    /// Required, so a zero amount is still sent rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"GoldHasGot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoldHasGot
    {
      get { return _GoldHasGot; }
      set { _GoldHasGot = value; }
    }
    private int _GoldCanGet;
    /// <summary>
    /// Required like GoldHasGot, and also sent as a varint under its own tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"GoldCanGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GoldCanGet
    {
      get { return _GoldCanGet; }
      set { _GoldCanGet = value; }
    }
    /// <summary>
    /// Optional with a default of false: protobuf-net skips the field when it is false, and a
    /// message without tag 6 leaves this initializer's false in place. So "absent" and "false"
    /// decode the same. Keep the initializer and the DefaultValue attribute equal, or a skipped
    /// value would decode as something else.
    /// </summary>
    private bool _IsStore = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"IsStore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsStore
    {
      get { return _IsStore; }
      set { _IsStore = value; }
    }
    private bool _IsReadFinish = default(bool);
    /// <summary>
    /// Same optional false-by-default rule as IsStore, under tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IsReadFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsReadFinish
    {
      get { return _IsReadFinish; }
      set { _IsReadFinish = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Carries no return code; the reply consists only of the entries.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetLearningList")]
  public class ResGetLearningList : global::ProtoBuf.IExtensible
  {
    public ResGetLearningList() {}


    /// <summary>
    /// The property has no setter, so protobuf-net adds each decoded entry to this existing list.
    /// Deserializing into an object that already has entries therefore appends to them instead of
    /// replacing them. An empty list writes nothing, and a message with no tag 2 decodes to an
    /// empty list, never null. Each entry is written as its own length-prefixed tag 2 record.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LearningInfo> _LearningList = new global::System.Collections.Generic.List<LearningInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"LearningList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LearningInfo> LearningList
    {
      get { return _LearningList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Sends a whole LearningInfo as a nested message; the reply is ResAddLearning.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAddLearning")]
  public class ReqAddLearning : global::ProtoBuf.IExtensible
  {
    public ReqAddLearning() {}

    /// <summary>
    /// Starts null because nothing assigns it, so a sender fills it in before serializing.
    /// </summary>
    private LearningInfo _Learning;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Learning", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LearningInfo Learning
    {
      get { return _Learning; }
      set { _Learning = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Returns a result code and the id of the entry the add refers to.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAddLearning")]
  public class ResAddLearning : global::ProtoBuf.IExtensible
  {
    public ResAddLearning() {}

    private enRetCode _iRet;
    /// <summary>
    /// The enum goes on the wire as the varint of its underlying int, so OK is 0 and Fail is 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private int _LearningID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LearningID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearningID
    {
      get { return _LearningID; }
      set { _LearningID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Each response declares its own nested enRetCode, so this type and
      /// ResUpdateLearning.enRetCode are distinct C# types even though their names and values
      /// match. Moving a code from one to the other needs a cast.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
  }


      /// <summary>
      /// Changes one property of one entry per message: the entry is chosen by LearningID, the
      /// property by PropID, and PropValue is the new integer.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpdateLearning")]
  public class ReqUpdateLearning : global::ProtoBuf.IExtensible
  {
    public ReqUpdateLearning() {}

    private int _LearningID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LearningID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearningID
    {
      get { return _LearningID; }
      set { _LearningID = value; }
    }
    private enLearningPropID _PropID;
    /// <summary>
    /// Encoded as the integer value of the enum member, so reordering enLearningPropID members
    /// changes nothing, but renumbering them does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enLearningPropID PropID
    {
      get { return _PropID; }
      set { _PropID = value; }
    }
    private int _PropValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropValue
    {
      get { return _PropValue; }
      set { _PropValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Repeats the request's fields under the same tags 2 to 4 and adds iRet at tag 1. A reply
      /// can therefore be matched to its request by LearningID and PropID.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUpdateLearning")]
  public class ResUpdateLearning : global::ProtoBuf.IExtensible
  {
    public ResUpdateLearning() {}

    private enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private int _LearningID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LearningID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearningID
    {
      get { return _LearningID; }
      set { _LearningID = value; }
    }
    private enLearningPropID _PropID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enLearningPropID PropID
    {
      get { return _PropID; }
      set { _PropID = value; }
    }
    private int _PropValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PropValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PropValue
    {
      get { return _PropValue; }
      set { _PropValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
  }


      /// <summary>
      /// Names an entry and a gold amount; the reply is ResGetLearningGold.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetLearningGold")]
  public class ReqGetLearningGold : global::ProtoBuf.IExtensible
  {
    public ReqGetLearningGold() {}


    private int _LearningID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LearningID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearningID
    {
      get { return _LearningID; }
      set { _LearningID = value; }
    }
    private int _Gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Repeats LearningID and Gold under the request's tags 2 and 3, with iRet added at tag 1.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetLearningGold")]
  public class ResGetLearningGold : global::ProtoBuf.IExtensible
  {
    public ResGetLearningGold() {}

    private enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private int _LearningID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LearningID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LearningID
    {
      get { return _LearningID; }
      set { _LearningID = value; }
    }
    private int _Gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// This code set has four values, where the other learning responses have two. Decoding 2 or
      /// 3 gives enRetCode_NoLearning or enRetCode_NoGold.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoLearning", Value=2)]
      enRetCode_NoLearning = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoGold", Value=3)]
      enRetCode_NoGold = 3
    }
  
  }


      /// <summary>
      /// Here uidActor is tag 1, whereas ReqGetLearningList uses tag 2. Bytes from one of these
      /// messages therefore do not decode into the other's uidActor.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDailyLearningAwardData")]
  public class ReqDailyLearningAwardData : global::ProtoBuf.IExtensible
  {
    public ReqDailyLearningAwardData() {}


    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Returns only RestCount, with no result code.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResDailyLearningAwardData")]
  public class ResDailyLearningAwardData : global::ProtoBuf.IExtensible
  {
    public ResDailyLearningAwardData() {}


    private int _RestCount;
    /// <summary>
    /// Required, so zero is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RestCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RestCount
    {
      get { return _RestCount; }
      set { _RestCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Same single uidActor at tag 1 as ReqDailyLearningAwardData; the reply is
      /// ResGetDailyLearningAward.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetDailyLearningAward")]
  public class ReqGetDailyLearningAward : global::ProtoBuf.IExtensible
  {
    public ReqGetDailyLearningAward() {}


    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }


      /// <summary>
      /// Returns a result code together with RestCount.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetDailyLearningAward")]
  public class ResGetDailyLearningAward : global::ProtoBuf.IExtensible
  {
    public ResGetDailyLearningAward() {}

    private enRetCode _iRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public enRetCode iRet
    {
      get { return _iRet; }
      set { _iRet = value; }
    }
    private int _RestCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RestCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RestCount
    {
      get { return _RestCount; }
      set { _RestCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// This type is distinct from the other nested enRetCode types, even though its values match
      /// theirs.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
      enRetCode_OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
      enRetCode_Fail = 1
    }
  
  }


      /// <summary>
      /// Sends only the actor id under tag 1, the same layout as the two daily-award requests.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRandomLearningAwardData")]
  public class ReqRandomLearningAwardData : global::ProtoBuf.IExtensible
  {
    public ReqRandomLearningAwardData() {}


    private ulong _uidActor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uidActor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong uidActor
    {
      get { return _uidActor; }
      set { _uidActor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

  }

}
