/*
 * Describes one achievement reward box as a protobuf-net message with a required box state and a
 * repeated list of awards. Unknown fields read from the wire are held in the extension object, so
 * they are written back out when the message is serialized again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra{
[Serializable, ProtoContract(Name=@"AchievementBoxInfo")]
public class AchievementBoxInfo : IExtensible
{
    public AchievementBoxInfo() {}

    private enBoxType _boxType;
    /// <summary>
    /// Marked required, so the state is written even when it is enBoxType_Normal (0). The enum goes
    /// out as its integer value.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"boxType", DataFormat = DataFormat.TwosComplement)]
    public enBoxType boxType
    {
        get { return _boxType; }
        set { _boxType = value; }
    }
    /// <summary>
    /// Created once and never replaced, so awardList is never null. Deserialization adds items to
    /// this list, and an empty list writes nothing for tag 3.
    /// </summary>
    private readonly List<ClientAwardInfo> _awardList = new List<ClientAwardInfo>();
    [ProtoMember(3, Name = @"awardList", DataFormat = DataFormat.Default)]
    public List<ClientAwardInfo> awardList
    {
        get { return _awardList; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [ProtoContract(Name=@"enBoxType")]
    public enum enBoxType
    {
            
        [ProtoEnum(Name=@"enBoxType_Normal", Value=0)]
        enBoxType_Normal = 0,
            
        [ProtoEnum(Name=@"enBoxType_CanOpen", Value=1)]
        enBoxType_CanOpen = 1,
            
        [ProtoEnum(Name=@"enBoxType_HasOpen", Value=2)]
        enBoxType_HasOpen = 2
    }

}

}
