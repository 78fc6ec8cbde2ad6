/*
 * Reply to ReqChangeTeamType: a required return code plus the room id and the resulting team. The
 * return code is a nested enRetCode with six values, 0 for OK and 1 to 5 for separate refusals.
 * That enum type belongs to this class only, so comparing it with another reply's enRetCode needs
 * a cast through the integer value.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResChangeTeamType")]
    public class ResChangeTeamType : global::ProtoBuf.IExtensible
    {
		
    
          /// <summary>
          /// ProtoEnum ties each name to a fixed wire integer; renumbering a member changes what a
          /// peer receives for it.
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
              enRetCode_GameStart = 4,
                    
              [global::ProtoBuf.ProtoEnum(Name=@"enRetCode_NoFreeSeat", Value=5)]
              enRetCode_NoFreeSeat = 5
            }
            
  
        private ResChangeTeamType.enRetCode _iRet;
        /// <summary>
        /// iRet uses tag 1 and is required, so even enRetCode_OK (0) is written; 0 is also what a
        /// fresh instance holds before iRet is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResChangeTeamType.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }
        private int _RoomID;
        /// <summary>
        /// RoomID and TeamType are required too, so they are present whatever iRet holds; tag 2 is
        /// not used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private FuBenTeamType _TeamType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FuBenTeamType TeamType
        {
            get { return _TeamType; }
            set { _TeamType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
