/*
 * Holds a project's e-mail notification settings. These are an on/off flag, the sender, receiver,
 * CC and BCC addresses, a subject, the server given by SMTP name or IP with its port and SSL flag,
 * and authentication flags with credentials. Every setter follows the same steps: skip equal
 * values, ask ChangeObjectDetail whether the change counts, record the old and new values with
 * SetChanged, then write the field. Only UseEmail is read through COMMDEFINE.GetPropertyValue.
 * Fifteen members are serialized under protobuf tags 1 to 15, and InitProperty returns every field
 * to its initializer value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Base;
using sydetro.Type;

namespace LibrarySolution
{
    [ProtoContract]
    [Serializable]
    public class MailSetting : HwCommStruct
    {
        #region Private Variable..

        /// <summary>
        /// The field defaults are repeated one for one in InitProperty. _MailServerIP is the only
        /// string that starts as an empty string; the others start as null, and the setters treat
        /// the two as different values.
        /// </summary>
        private bool _UseEmail = false;
        private string _Sender = null;
        private string _Receiver = null;
        private string _CC = null;
        private string _BCC = null;
        private string _Subject = null;
        private string _MailServerSMTP = null;
        private string _MailServerIP = "";
        private int _MailPort = 0;
        private bool _UseSSL = false;
        private string _MailAuthID = null;
        private string _MailAuthPWD = null;
        private bool _UseSMTPAuth = false;
        private bool _UseAuth = false;
        private MailServerTypes _MailServerType = MailServerTypes.IP;
        #endregion

        public MailSetting()
            : base()
        {
            // These identifying values are assigned after base() has run, so they override
            // anything the base constructor set on the same members.
            this.StructID = 43140;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "MailSetting";
            this.StructName = "ProjectData - [프로젝트 속성] - [기타설정] - Email 설정";
            this.StructDescription = "[공통설정]-[프로젝트 속성]-[기타설정]";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.AutoI_AutoU;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region Public Property..

        /// <summary>
        /// IsRequired makes protobuf-net write each member even at its default. Because the tags
        /// sit on the properties, deserialized values pass through these setters and their change
        /// check. Tag numbers identify members in stored data, so renumbering them breaks reading
        /// data that is already saved.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseEmail
        {
            // The result comes from COMMDEFINE.GetPropertyValue, given this object, the property
            // info found by name, and the field. The setter below compares and writes the field
            // itself. Unboxing to bool throws if the returned object is null or not a bool.
            get { return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty(nameof(UseEmail), false), this._UseEmail); }
            set
            {
                // The inequality test runs first, so reassigning the same value calls neither
                // ChangeObjectDetail nor SetChanged. When ChangeObjectDetail returns false, the
                // field is still updated, only without a change record.
                if (_UseEmail != value)
                {
                    if (ChangeObjectDetail(this._UseEmail, value)) SetChanged(nameof(UseEmail), this._UseEmail, value);
                    this._UseEmail = value;
                }
            }
        }



        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string Sender
        {
            get { return _Sender; }
            set
            {
                // Each address string is stored exactly as given; nothing here splits or checks
                // multiple recipients in Receiver, CC or BCC.
                if (_Sender != value)
                {
                    if (ChangeObjectDetail(this._Sender, value)) SetChanged(nameof(Sender), this._Sender, value);
                    this._Sender = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string Receiver
        {
            get { return _Receiver; }
            set
            {
                if (_Receiver != value)
                {
                    if (ChangeObjectDetail(this._Receiver, value)) SetChanged(nameof(Receiver), this._Receiver, value);
                    this._Receiver = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public string CC
        {
            get { return _CC; }
            set
            {
                if (_CC != value)
                {
                    if (ChangeObjectDetail(this._CC, value)) SetChanged(nameof(CC), this._CC, value);
                    this._CC = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string BCC
        {
            get { return _BCC; }
            set
            {
                if (_BCC != value)
                {
                    if (ChangeObjectDetail(this._BCC, value)) SetChanged(nameof(BCC), this._BCC, value);
                    this._BCC = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string Subject
        {
            get { return _Subject; }
            set
            {
                if (_Subject != value)
                {
                    if (ChangeObjectDetail(this._Subject, value)) SetChanged(nameof(Subject), this._Subject, value);
                    this._Subject = value;
                }
            }
        }

        [Category("")]
        [Description("서버타입이 [SMTP서버이름]일 경우에만 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string MailServerSMTP
        {
            get { return _MailServerSMTP; }
            set
            {
                // Nothing in this class ties MailServerSMTP or MailServerIP to MailServerType.
                // Both are kept and serialized whichever type is selected.
                if (_MailServerSMTP != value)
                {
                    if (ChangeObjectDetail(this._MailServerSMTP, value)) SetChanged(nameof(MailServerSMTP), this._MailServerSMTP, value);
                    this._MailServerSMTP = value;
                }
            }
        }

        [Category("")]
        [Description("서버타입이 [IP주소]일 경우에만 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public string MailServerIP
        {
            get { return _MailServerIP; }
            set
            {
                if (_MailServerIP != value)
                {
                    if (ChangeObjectDetail(this._MailServerIP, value)) SetChanged(nameof(MailServerIP), this._MailServerIP, value);
                    this._MailServerIP = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public int MailPort
        {
            get { return _MailPort; }
            set
            {
                // Any int is accepted as the port, including the default 0.
                if (_MailPort != value)
                {
                    if (ChangeObjectDetail(this._MailPort, value)) SetChanged(nameof(MailPort), this._MailPort, value);
                    this._MailPort = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool UseSSL
        {
            get { return _UseSSL; }
            set
            {
                // UseSSL is stored independently of MailPort, and changing one does not adjust the
                // other.
                if (_UseSSL != value)
                {
                    if (ChangeObjectDetail(this._UseSSL, value)) SetChanged(nameof(UseSSL), this._UseSSL, value);
                    this._UseSSL = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public string MailAuthID
        {
            get { return _MailAuthID; }
            set
            {
                if (_MailAuthID != value)
                {
                    if (ChangeObjectDetail(this._MailAuthID, value)) SetChanged(nameof(MailAuthID), this._MailAuthID, value);
                    this._MailAuthID = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public string MailAuthPWD
        {
            get { return _MailAuthPWD; }
            set
            {
                if (_MailAuthPWD != value)
                {
                    if (ChangeObjectDetail(this._MailAuthPWD, value)) SetChanged(nameof(MailAuthPWD), this._MailAuthPWD, value);
                    this._MailAuthPWD = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public bool UseSMTPAuth
        {
            get { return _UseSMTPAuth; }
            set
            {
                // UseSMTPAuth and UseAuth are separate flags with separate tags, 13 and 14, and
                // neither setter reads or changes the other.
                if (_UseSMTPAuth != value)
                {
                    if (ChangeObjectDetail(this._UseSMTPAuth, value)) SetChanged(nameof(UseSMTPAuth), this._UseSMTPAuth, value);
                    this._UseSMTPAuth = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public bool UseAuth
        {
            get { return _UseAuth; }
            set
            {
                if (_UseAuth != value)
                {
                    if (ChangeObjectDetail(this._UseAuth, value)) SetChanged(nameof(UseAuth), this._UseAuth, value);
                    this._UseAuth = value;
                }
            }
        }

        [Category("")]
        [Description("1:IP주소, 2:SMTP서버 이름")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public MailServerTypes MailServerType
        {
            get { return _MailServerType; }
            set
            {
                // Enum comparison uses the underlying value, so a number outside the named members
                // is stored as it is.
                if (_MailServerType != value)
                {
                    if (ChangeObjectDetail(this._MailServerType, value)) SetChanged(nameof(MailServerType), this._MailServerType, value);
                    this._MailServerType = value;
                }
            }
        }

        #endregion



        public override void InitProperty()
        {
            // The fields are set directly rather than through the properties, so the reset records
            // no changes, and ClearChanged runs after every field is back at its default.
            // _MailServerIP returns to an empty string to match its initializer.
            this._UseEmail = false;
            this._Sender = null;
            this._Receiver = null;
            this._CC = null;
            this._BCC = null;
            this._Subject = null;
            this._MailServerSMTP = null;
            this._MailServerIP = "";
            this._MailPort = 0;
            this._UseSSL = false;
            this._MailAuthID = null;
            this._MailAuthPWD = null;
            this._UseSMTPAuth = false;
            this._UseAuth = false;
            this._MailServerType = MailServerTypes.IP;
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // AllProperty is built from MailSetting's own type named with typeof, not from the
            // runtime type of the instance.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MailSetting));
        }
    }
}
