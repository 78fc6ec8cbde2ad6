/*
 * Reply to a room-creation request: a return code, the TorvatraFuBenLevel and the id of the room,
 * all required. Its enRetCode adds codes for a creation limit, a bad map id and a level limit
 * beside the plain OK and failure values.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResCreateRoom")]
    public class ResCreateRoom : global::ProtoBuf.IExtensible
    {
		
    
          [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
          public enum enRetCode
            {
                        
              /// <summary>
              /// Because enRetCode_OK and enRetCode_Success share the value 0, iRet == enRetCode_OK
              /// and iRet == enRetCode_Success always give the same result; ToString on 0 may
              /// return either name, since .NET does not fix which alias it picks.
              /// </summary>
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
              enRetCode_OK = 0,
              /// <summary>Same value as enRetCode_OK; CreateRoom compares against this name.</summary>
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Success", Value=0)]
              enRetCode_Success = 0,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
              enRetCode_Fail = 1,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_CreateNumLimit", Value=2)]
              enRetCode_CreateNumLimit = 2,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_ErrMapID", Value=3)]
              enRetCode_ErrMapID = 3,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_LevelLimit", Value=4)]
              enRetCode_LevelLimit = 4
            }
            
  
        private ResCreateRoom.enRetCode _iRet;
        /// <summary>
        /// Required, so a 0 code is still sent; FuBenLevel and RoomID are also sent on failure
        /// replies, holding whatever the sender set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResCreateRoom.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private TorvatraFuBenLevel _FuBenLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FuBenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TorvatraFuBenLevel FuBenLevel
        {
            get { return _FuBenLevel; }
            set { _FuBenLevel = value; }
        }
        private int _RoomID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
