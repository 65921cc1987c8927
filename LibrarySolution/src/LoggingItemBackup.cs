/*
 * Holds the backup options for one logging entry: four on/off flags, two AddressData devices, and
 * number display settings (type, count, decimal places and a ToZeroString flag). Each setter
 * ignores an unchanged value, calls SetChanged only when ChangeObjectDetail returns true, and then
 * stores the value. InitProperty restores the same defaults the field initializers give and clears
 * the change state, and MakeProperty loads the property information for this type.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    /// <summary>
    /// Its ten protobuf members are tagged 1 to 10 in declaration order; a new property needs the
    /// next unused tag so that stored data still maps to the same fields.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LoggingItemBackup : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// All four flags start false, so assigning false to a new instance stops at the != check
        /// and records nothing.
        /// </summary>
        private bool _UseBackUp = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public bool UseBackUp
        {
            get { return _UseBackUp; }
            set
            {
                if (_UseBackUp != value)
                {
                    // ChangeObjectDetail and SetChanged get the old and new value before the field
                    // changes, so switching from true to false passes (true, false).
                    if (ChangeObjectDetail(_UseBackUp, value)) SetChanged("UseBackUp", _UseBackUp, value);
                    _UseBackUp = value;
                }
            }
        }

        private bool _UseAutoBackUp = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public bool UseAutoBackUp
        {
            get { return _UseAutoBackUp; }
            set
            {
                if (_UseAutoBackUp != value)
                {
                    if (ChangeObjectDetail(_UseAutoBackUp, value)) SetChanged("UseAutoBackUp", _UseAutoBackUp, value);
                    _UseAutoBackUp = value;
                }
            }
        }

        private bool _UseEmailSend = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public bool UseEmailSend
        {
            get { return _UseEmailSend; }
            set
            {
                if (_UseEmailSend != value)
                {
                    if (ChangeObjectDetail(_UseEmailSend, value)) SetChanged("UseEmailSend", _UseEmailSend, value);
                    _UseEmailSend = value;
                }
            }
        }

        private bool _UseBackupControl = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public bool UseBackupControl
        {
            get { return _UseBackupControl; }
            set
            {
                if (_UseBackupControl != value)
                {
                    if (ChangeObjectDetail(_UseBackupControl, value)) SetChanged("UseBackupControl", _UseBackupControl, value);
                    _UseBackupControl = value;
                }
            }
        }

        /// <summary>
        /// BackupRunDevice and BackupCompleteDevice start null and InitProperty sets them back to
        /// null, so code that reads them has to allow for null.
        /// </summary>
        private AddressData _BackupRunDevice = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public AddressData BackupRunDevice
        {
            get { return _BackupRunDevice; }
            set
            {
                if (_BackupRunDevice != value)
                {
                    if (ChangeObjectDetail(_BackupRunDevice, value)) SetChanged("BackupRunDevice", _BackupRunDevice, value);
                    _BackupRunDevice = value;
                }
            }
        }

        private AddressData _BackupCompleteDevice = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public AddressData BackupCompleteDevice
        {
            get { return _BackupCompleteDevice; }
            set
            {
                if (_BackupCompleteDevice != value)
                {
                    if (ChangeObjectDetail(_BackupCompleteDevice, value)) SetChanged("BackupCompleteDevice", _BackupCompleteDevice, value);
                    _BackupCompleteDevice = value;
                }
            }
        }

        /// <summary>
        /// The default is NumberDataType.Decimal, and InitProperty writes the same value; the two
        /// have to be changed together to keep a reset instance equal to a new one.
        /// </summary>
        private NumberDataType _DisplayType = NumberDataType.Decimal;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
        public NumberDataType DisplayType
        {
            get { return _DisplayType; }
            set
            {
                if (_DisplayType != value)
                {
                    if (ChangeObjectDetail(_DisplayType, value)) SetChanged("DisplayType", _DisplayType, value);
                    _DisplayType = value;
                }
            }
        }

        /// <summary>
        /// Unsigned, so it cannot hold a negative count; 0 is both the starting value and what
        /// InitProperty restores.
        /// </summary>
        private uint _DisplayCount = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
        public uint DisplayCount
        {
            get { return _DisplayCount; }
            set
            {
                if (_DisplayCount != value)
                {
                    if (ChangeObjectDetail(_DisplayCount, value)) SetChanged("DisplayCount", _DisplayCount, value);
                    _DisplayCount = value;
                }
            }
        }

        /// <summary>
        /// Unsigned like DisplayCount; the setter stores any uint with no upper limit, and 0 is the
        /// value here and after InitProperty.
        /// </summary>
        private uint _DecimalPointNumber = 0;
        [Category("")]
        [Description("소수점 이하 자리수를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
        public uint DecimalPointNumber
        {
            get { return _DecimalPointNumber; }
            set
            {
                if (_DecimalPointNumber != value)
                {
                    if (ChangeObjectDetail(_DecimalPointNumber, value)) SetChanged("DecimalPointNumber", _DecimalPointNumber, value);
                    _DecimalPointNumber = value;
                }
            }
        }

        /// <summary>
        /// Starts false, and InitProperty sets it back to false.
        /// </summary>
        private bool _ToZeroString = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
        public bool ToZeroString
        {
            get { return _ToZeroString; }
            set
            {
                if (_ToZeroString != value)
                {
                    if (ChangeObjectDetail(_ToZeroString, value)) SetChanged("ToZeroString", _ToZeroString, value);
                    _ToZeroString = value;
                }
            }
        }

        /// <summary>
        /// Version is set to 5 here, while the other types in these files set 1; the value goes
        /// into the HwCommStruct base on every construction.
        /// </summary>
        public LoggingItemBackup()
        {
            StructID = 43071;    // 구조체 ID 등록
            ProductID = "SmartDesigner";    // 모듈명 등록
            StructVariable = "LoggingItemBackup";
            StructName = "ProjectData-로깅-로깅항목-백업설정";
            StructDescription = "";
            Version = 5;    // 버전 초기화
			UseDBAutomation = (sydetro.Type.HwDBAutomation)2;
			TableName = "";
                UseHistory = false;   // 변경이력 사용안함(false)
			}
       

        /// <summary>
        /// Writes the ten fields directly in declaration order, skipping the setters so nothing is
        /// reported, and then calls ClearChanged last. The values match the field initializers, so
        /// a reset instance holds the same field values as a new one.
        /// </summary>
        public override void InitProperty()
        {
            _UseBackUp = false;
            _UseAutoBackUp = false;
            _UseEmailSend = false;
            _UseBackupControl = false;
            _BackupRunDevice = null;
            _BackupCompleteDevice = null;
            _DisplayType = NumberDataType.Decimal;
            _DisplayCount = 0;
            _DecimalPointNumber = 0;
            _ToZeroString = false;
            ClearChanged();
        }

        /// <summary>
        /// Passes typeof(LoggingItemBackup), so AllProperty describes this class's properties.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingItemBackup));
        }


    }

}
