/*
 * Reply to ReqExitRoom with a required return code and room id. Its enRetCode has five values, 0
 * to 4, with the same names and numbers as the first five in ResChangeTeamType, but the two enums
 * are separate types and need a cast to compare.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExitRoom")]
    public class ResExitRoom : global::ProtoBuf.IExtensible
    {
		
    
          /// <summary>
          /// GameStart (4) is the highest code here; this reply has no seat, password or count
          /// codes like the enter and team-change replies.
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
            
  
        private ResExitRoom.enRetCode _iRet;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResExitRoom.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        /// <summary>
        /// RoomID uses tag 3 with tag 2 unused, as in ResChangeTeamType and ResPlayerReady, so the
        /// same tag reads the room id across these replies.
        /// </summary>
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
