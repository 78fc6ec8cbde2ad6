/*
 * Reply to ReqPlayerReady: a required return code and room id, laid out like ResExitRoom. It
 * carries no ready state itself; a player's readiness travels in FuBenRoomPlayer.IsReady.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResPlayerReady")]
    public class ResPlayerReady : global::ProtoBuf.IExtensible
    {
		
    
          /// <summary>
          /// Same five names and numbers as ResExitRoom's enRetCode but a separate nested type, so
          /// code handling both must convert through the integer value.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name=@"enRetCode")]
          public enum enRetCode
            {
                        
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_OK", Value=0)]
              enRetCode_OK = 0,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_Fail", Value=1)]
              enRetCode_Fail = 1,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoRoom", Value=2)]
              enRetCode_NoRoom = 2,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoInRoom", Value=3)]
              enRetCode_NoInRoom = 3,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_GameStart", Value=4)]
              enRetCode_GameStart = 4
            }
            
  
        private ResPlayerReady.enRetCode _iRet;
        /// <summary>
        /// Required, so enRetCode_OK is written explicitly; 0 is also what a fresh instance holds
        /// before iRet is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResPlayerReady.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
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
