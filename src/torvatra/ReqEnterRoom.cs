/*
 * Client request to join a room of a given TorvatraFuBenLevel by room id, with an optional
 * password. ResEnterRoom is the matching reply, and its return codes include enRetCode_ErrPwd.
 */
using System;
using ProtoBuf;

namespace torvatra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEnterRoom")]
    public class ReqEnterRoom : global::ProtoBuf.IExtensible
    {
		
  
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
        /// <summary>
        /// Password starts as an empty string rather than null, and an empty value is left off the
        /// wire, so a request without one carries only tags 2 and 3.
        /// </summary>
        private string _Password = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
