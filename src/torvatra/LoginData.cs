/*
 * Declares protobuf-net contracts for the account flow, paired by name as requests and responses:
 * register, change password, enter and leave. Requests carry a user name and password or an int
 * user id. Each response carries a result code from an enum nested in that response type, and in
 * all four enums 0 means OK, so a freshly constructed response reports success until iRet is set.
 * Optional members use DefaultValue so that values equal to it are left out of the output, while
 * required members are always written.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace torvatra
{
    /// <summary>
    /// Only the user name and password (tags 1 and 2) are required, and tags 3 to 9 are optional.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqRegister")]
    public class ReqRegister : IExtensible
    {
        private string _strUserName;
        private string _strPassword;
        private enPlatform _iPlatformNo;
        /// <summary>
        /// Starts at 0, which matches DefaultValue(default(int)), so a trench id of 0 is not
        /// written and reads back as 0 when absent.
        /// </summary>
        private int _iTrenchId;
        /// <summary>
        /// The optional string fields start as "" to match their DefaultValue(""). An untouched
        /// machine code, nick name or phone is therefore not written, and when it is absent on read
        /// it stays "" rather than null.
        /// </summary>
        private string _strMachineCode = "";
        private string _strNickName = "";
        /// <summary>
        /// iSex and iAge behave like iTrenchId: leaving either at 0 omits it, so a receiver cannot
        /// tell 0 apart from not sent.
        /// </summary>
        private int _iSex;
        private int _iAge;
        private string _strTelPhone = "";

        [ProtoMember(1, IsRequired = true, Name = @"strUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUserName
        {
            get { return _strUserName; }
            set { _strUserName = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"strPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"iPlatformNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(enPlatform.Android)]
        public enPlatform iPlatformNo
        {
            get { return _iPlatformNo; }
            set { _iPlatformNo = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"iTrenchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iTrenchId
        {
            get { return _iTrenchId; }
            set { _iTrenchId = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"strMachineCode", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strMachineCode
        {
            get { return _strMachineCode; }
            set { _strMachineCode = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strNickName
        {
            get { return _strNickName; }
            set { _strNickName = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"iAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iAge
        {
            get { return _iAge; }
            set { _iAge = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"strTelPhone", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strTelPhone
        {
            get { return _strTelPhone; }
            set { _strTelPhone = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResRegister")]
    public class ResRegister : IExtensible
    {
        /// <summary>
        /// The field is uninitialized, so it holds default(enRegisterRet), which is OK (0). Since
        /// iRet is required, OK is still written explicitly.
        /// </summary>
        private ResRegister.enRegisterRet _iRet;
        /// <summary>
        /// An empty error text is not written, and when the field is absent on read strError stays
        /// "" rather than null.
        /// </summary>
        private string _strError = "";

        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResRegister.enRegisterRet iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"strError", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strError
        {
            get { return _strError; }
            set { _strError = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// ProtoEnum Value ties each name to its wire integer. Changing a number changes what
        /// already-encoded responses decode to.
        /// </summary>
        [ProtoContract(Name = @"enRegisterRet")]
        public enum enRegisterRet
        {

            [ProtoEnum(Name = @"OK", Value = 0)]
            OK = 0,

            [ProtoEnum(Name = @"ExitUserName", Value = 1)]
            ExitUserName = 1,

            [ProtoEnum(Name = @"IllegalUserName", Value = 2)]
            IllegalUserName = 2,

            [ProtoEnum(Name = @"ServerMaintain", Value = 3)]
            ServerMaintain = 3,
        }
    }

    /// <summary>
    /// Tags start at 2, so a field 1 in the input lands in the extension object. All three members
    /// are required.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqChangeAccountPwd")]
    public class ReqChangeAccountPwd : IExtensible
    {

        private int _iUserID;
        private string _strUserName;
        private string _strPassword;

        [ProtoMember(2, IsRequired = true, Name = @"iUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iUserID
        {
            get { return _iUserID; }
            set { _iUserID = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"strUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUserName
        {
            get { return _strUserName; }
            set { _strUserName = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"strPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResChangeAccountPwd")]
    public class ResChangeAccountPwd : IExtensible
    {
        /// <summary>
        /// Defaults to 0, which is both enRetCode_OK and OK, so an unset response reads as success.
        /// </summary>
        private ResChangeAccountPwd.enRetCode _iRet;
        private int _iUserID;

        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResChangeAccountPwd.enRetCode iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"iUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iUserID
        {
            get { return _iUserID; }
            set { _iUserID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// ExitUserName, IllegalUserName and ServerMaintain reuse the numbers 1 to 3 of
        /// ResRegister.enRegisterRet, and ErrUserID = 4 exists only here. Because these are
        /// separate enum types, moving a value from one to the other needs a cast.
        /// </summary>
        [ProtoContract(Name = @"enRetCode")]
        public enum enRetCode
        {

            [ProtoEnum(Name = @"enRetCode_OK", Value = 0)]
            enRetCode_OK = 0,
            /// <summary>Same value as enRetCode_OK; LoginState compares against this name.</summary>
            [ProtoEnum(Name = @"OK", Value = 0)]
            OK = 0,

            [ProtoEnum(Name = @"ExitUserName", Value = 1)]
            ExitUserName = 1,

            [ProtoEnum(Name = @"IllegalUserName", Value = 2)]
            IllegalUserName = 2,

            [ProtoEnum(Name = @"ServerMaintain", Value = 3)]
            ServerMaintain = 3,

            [ProtoEnum(Name = @"ErrUserID", Value = 4)]
            ErrUserID = 4,
        }
    }

    /// <summary>
    /// Has the same single required int at tag 1 as ReqUserLeave, so the bytes alone do not show
    /// whether entering or leaving was requested.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqUserEnter")]
    public class ReqUserEnter : IExtensible
    {
        private int _iUserID;

        [ProtoMember(1, IsRequired = true, Name = @"iUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iUserID
        {
            get { return _iUserID; }
            set { _iUserID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ResUserEnter")]
    public class ResUserEnter : IExtensible
    {
        /// <summary>
        /// Defaults to OK (0) until set, and being required it is always written.
        /// </summary>
        private ResUserEnter.enEnterRet _iRet;

        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResUserEnter.enEnterRet iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Fail and RepeatLogin are distinct codes, 1 and 2, so a caller can tell a duplicate login
        /// apart from other failures.
        /// </summary>
        [ProtoContract(Name = @"enEnterRet")]
        public enum enEnterRet
        {

            [ProtoEnum(Name = @"OK", Value = 0)]
            OK = 0,

            [ProtoEnum(Name = @"Fail", Value = 1)]
            Fail = 1,

            [ProtoEnum(Name = @"RepeatLogin", Value = 2)]
            RepeatLogin = 2,
        }
    }

    [Serializable, ProtoContract(Name = @"ReqUserLeave")]
    public class ReqUserLeave : IExtensible
    {
        private int _iUserID;

        [ProtoMember(1, IsRequired = true, Name = @"iUserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iUserID
        {
            get { return _iUserID; }
            set { _iUserID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its enum has only OK (0) and Fail (1), and an unset response reports OK.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ResUserLeave")]
    public class ResUserLeave : IExtensible
    {
        private ResUserLeave.enLeaveRet _iRet;

        [ProtoMember(1, IsRequired = true, Name = @"iRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResUserLeave.enLeaveRet iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoContract(Name = @"enLeaveRet")]
        public enum enLeaveRet
        {

            [ProtoEnum(Name = @"OK", Value = 0)]
            OK = 0,

            [ProtoEnum(Name = @"Fail", Value = 1)]
            Fail = 1,
        }
    }
}
