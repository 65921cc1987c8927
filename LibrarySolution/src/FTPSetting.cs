/*
 * Stores a project's FTP connection settings: an on/off flag, a description, the server address
 * and port, passive mode, an authentication flag and credentials. Every property uses the same
 * setter steps. It skips equal values, asks ChangeObjectDetail whether the change counts, records
 * the old and new values with SetChanged, and then writes the field. Only UseFTP reads back
 * through COMMDEFINE.GetPropertyValue; the others return their field directly. Protobuf tags 1 to
 * 8 fix the stored layout, and InitProperty restores the same defaults as the field initializers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [ProtoContract]
    [Serializable]
    public class FTPSetting : HwCommStruct
    {
        #region Private Variable..

        /// <summary>
        /// These defaults are repeated one for one in InitProperty, and the two places must stay in
        /// step. FtpPort starts at 0, and the strings start as null rather than empty.
        /// </summary>
        private bool _UseFTP = false;
        private string _Description = null;
        private string _FtpAddress = null;
        private int _FtpPort = 0;
        private bool _UsePassive = false;
        private bool _UseFtpAuth = false;
        private string _FtpID = null;
        private string _FtpPWD = null;

        #endregion

        public FTPSetting()
            : base()
        {
            this.StructID = 43139;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "FTPSetting";
            this.StructName = "ProjectData - [프로젝트 속성] -[기타설정] - FTP 설정";
            this.StructDescription = "[공통설정]-[프로젝트 속성]-[기타설정]";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.AutoI_AutoU;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region Public Property..

        /// <summary>
        /// IsRequired makes protobuf-net write this member even when it holds its default. Because
        /// the tag sits on the property, deserialization assigns the value through the setter below
        /// and its change check.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseFTP
        {
            // The value comes from COMMDEFINE.GetPropertyValue, which receives the property info
            // looked up by name and the field as its last argument. The setter compares and writes
            // the raw field, not this result. The cast unboxes to bool, so a null or non-bool
            // return throws.
            get { return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty(nameof(UseFTP), false), this._UseFTP); }
            set
            {
                if (_UseFTP != value)
                {
                    if (ChangeObjectDetail(this._UseFTP, value)) SetChanged(nameof(UseFTP), this._UseFTP, value);
                    this._UseFTP = value;
                }
            }
        }



        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string Description
        {
            get { return _Description; }
            set
            {
                // String != compares contents, and null differs from an empty string, so changing
                // null to "" counts as a change and goes through ChangeObjectDetail.
                if (_Description != value)
                {
                    if (ChangeObjectDetail(this._Description, value)) SetChanged(nameof(Description), this._Description, value);
                    this._Description = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string FtpAddress
        {
            get { return _FtpAddress; }
            set
            {
                if (_FtpAddress != value)
                {
                    if (ChangeObjectDetail(this._FtpAddress, value)) SetChanged(nameof(FtpAddress), this._FtpAddress, value);
                    this._FtpAddress = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public Int32 FtpPort
        {
            get { return _FtpPort; }
            set
            {
                // Any Int32 is stored, including 0 and negative values; nothing in this setter
                // limits the port range.
                if (_FtpPort != value)
                {
                    if (ChangeObjectDetail(this._FtpPort, value)) SetChanged(nameof(FtpPort), this._FtpPort, value);
                    this._FtpPort = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool UsePassive
        {
            get { return _UsePassive; }
            set
            {
                if (_UsePassive != value)
                {
                    if (ChangeObjectDetail(this._UsePassive, value)) SetChanged(nameof(UsePassive), this._UsePassive, value);
                    this._UsePassive = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool UseFtpAuth
        {
            get { return _UseFtpAuth; }
            set
            {
                if (_UseFtpAuth != value)
                {
                    if (ChangeObjectDetail(this._UseFtpAuth, value)) SetChanged(nameof(UseFtpAuth), this._UseFtpAuth, value);
                    this._UseFtpAuth = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string FtpID
        {
            get { return _FtpID; }
            set
            {
                if (_FtpID != value)
                {
                    if (ChangeObjectDetail(this._FtpID, value)) SetChanged(nameof(FtpID), this._FtpID, value);
                    this._FtpID = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public string FtpPWD
        {
            get { return _FtpPWD; }
            set
            {
                if (_FtpPWD != value)
                {
                    if (ChangeObjectDetail(this._FtpPWD, value)) SetChanged(nameof(FtpPWD), this._FtpPWD, value);
                    this._FtpPWD = value;
                }
            }
        }

        #endregion



        public override void InitProperty()
        {
            // The fields are written directly and bypass the setters, so the reset produces no
            // change records before ClearChanged runs.
            this._UseFTP = false;
            this._Description = null;
            this._FtpAddress = null;
            this._FtpPort = 0;
            this._UsePassive = false;
            this._UseFtpAuth = false;
            this._FtpID = null;
            this._FtpPWD = null;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof names this class explicitly, so a derived class would get this class's
            // property list unless it overrides MakeProperty.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(FTPSetting));
        }
    }
}
