/*
 * Holds the reply to an explore request as a protobuf-net message: a required result code, a
 * required explore record and a repeated list of explore entries. The nested enRetCode gives zero
 * for success and one value for each refusal reason. Unknown fields are kept in the extension
 * object so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace torvatra{
[Serializable, ProtoContract(Name=@"ResGetOpenExplore")]
public class ResGetOpenExplore : IExtensible
{
    public ResGetOpenExplore() {}

    private enRetCode _iRet;
    /// <summary>
    /// Tag 1 and required, so enRetCode_OK (0) is still written out rather than left out as a
    /// default.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = DataFormat.TwosComplement)]
    public enRetCode iRet
    {
        get { return _iRet; }
        set { _iRet = value; }
    }
    private DB_ExploreInfo _exploreInfo;
    /// <summary>
    /// Marked required, so the contract expects an exploreInfo message to be present on the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"exploreInfo", DataFormat = DataFormat.Default)]
    public DB_ExploreInfo exploreInfo
    {
        get { return _exploreInfo; }
        set { _exploreInfo = value; }
    }
    /// <summary>
    /// Read-only and created up front, so callers fill it with Add and never see null. An empty
    /// list adds no bytes for tag 3.
    /// </summary>
    private readonly List<ExploreList> _exploreList = new List<ExploreList>();
    [ProtoMember(3, Name = @"exploreList", DataFormat = DataFormat.Default)]
    public List<ExploreList> exploreList
    {
        get { return _exploreList; }
    }

    private IExtension extensionObject;
    /// <summary>
    /// protobuf-net uses this to store and fetch fields it did not recognise. With createIfMissing
    /// false it can return null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Any nonzero value is a failure; beyond the general enRetCode_Fail, the names give timing,
    /// gold and packet-space reasons.
    /// </summary>
    [ProtoContract(Name=@"enRetCode")]
    public enum enRetCode
    {
            
        [ProtoEnum(Name=@"enRetCode_OK", Value=0)]
        enRetCode_OK = 0,
            
        [ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
        enRetCode_Fail = 1,
            
        [ProtoEnum(Name=@"enRetCode_NotTime", Value=2)]
        enRetCode_NotTime = 2,
            
        [ProtoEnum(Name=@"enRetCode_NotDay", Value=3)]
        enRetCode_NotDay = 3,
            
        [ProtoEnum(Name=@"enRetCode_NotGold", Value=4)]
        enRetCode_NotGold = 4,
            
        [ProtoEnum(Name=@"enRetCode_NotPacketSpace", Value=5)]
        enRetCode_NotPacketSpace = 5
    }

}

}
