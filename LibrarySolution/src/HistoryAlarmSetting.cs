/*
 * Holds the common history alarm settings: a list of alarm groups, a backup location, and optional
 * device addresses for delete, non-recovery, backup and print, plus email, print margin and
 * description options. Each setter checks for a different value, lets ChangeObjectDetail decide
 * whether SetChanged is called, and then always stores the value. InitProperty creates the
 * GroupData and PrintMargin lists with callbacks that report in-place edits as changes of those
 * properties, resets the other fields to their defaults and finishes with ClearChanged. Protobuf
 * tags 1 to 16 fix the serialized layout.
 */
using System;
using sydetro.Base;
using sydetro.Type;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// Protobuf-net serializes only members marked with ProtoMember. [Serializable] separately
    /// allows .NET serialization.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class HistoryAlarmSetting : HwCommStruct
    {
        /// <summary>
        /// Sets only the inherited identity metadata. GroupData and PrintMargin stay null until
        /// InitProperty creates them.
        /// </summary>
        public HistoryAlarmSetting()
        {
            StructID = 43052;
            ProductID = "SmartDesigner";
            StructVariable = "HistoryAlarmSetting";
            StructName = "ProjectData - [공통설정] - [이력알람]";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Null after construction. InitProperty assigns an owned list whose item edits are
        /// reported as GroupData changes.
        /// </summary>
        private HwCommList<HistoryAlarmGroup> _GroupData = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<HistoryAlarmGroup> GroupData
        {
            get { return this._GroupData; }
            set
            {
                // A different list object counts as a change even when its contents match. Edits
                // inside the list reach SetChanged only through the callback from InitProperty.
                if (this._GroupData != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._GroupData, value)) bEventSetted = true;

                    // Only SetChanged depends on ChangeObjectDetail. The assignment after the
                    // semicolon always runs, and it runs after SetChanged has seen the old value.
                    if (bEventSetted) SetChanged("GroupData", this._GroupData, value); this._GroupData = value;
                }
            }
        }
        /// <summary>
        /// Starts as None. The description lists none, USB memory, CF card, internal memory and an
        /// FTP server as values 0 to 4.
        /// </summary>
        private SaveDeviceType _BackupLocation = SaveDeviceType.None;
        [Category("")]
        [Description("0:None, 1:USB메모리, 2:CF카드, 3:내부메모리, 4:FTP서버")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public SaveDeviceType BackupLocation
        {
            get { return this._BackupLocation; }
            set
            {
                if (this._BackupLocation != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._BackupLocation, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("BackupLocation", this._BackupLocation, value); this._BackupLocation = value;
                }
            }
        }
        /// <summary>
        /// A flag stored separately from DeleteAddress. The setter does not require an address to
        /// be set when the flag is true.
        /// </summary>
        private Boolean _UseDeleteAddress = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public Boolean UseDeleteAddress
        {
            get { return this._UseDeleteAddress; }
            set
            {
                if (this._UseDeleteAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseDeleteAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseDeleteAddress", this._UseDeleteAddress, value); this._UseDeleteAddress = value;
                }
            }
        }
        /// <summary>
        /// Null until assigned, and reset to null by InitProperty. The same holds for every
        /// AddressData member of this class.
        /// </summary>
        private AddressData _DeleteAddress = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public AddressData DeleteAddress
        {
            get { return this._DeleteAddress; }
            set
            {
                if (this._DeleteAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._DeleteAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("DeleteAddress", this._DeleteAddress, value); this._DeleteAddress = value;
                }
            }
        }
        /// <summary>
        /// Protobuf tag 5. Tags must stay unique and unchanged for stored data to keep loading into
        /// the same properties.
        /// </summary>
        private AddressData _DeleteComplete = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public AddressData DeleteComplete
        {
            get { return this._DeleteComplete; }
            set
            {
                if (this._DeleteComplete != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._DeleteComplete, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("DeleteComplete", this._DeleteComplete, value); this._DeleteComplete = value;
                }
            }
        }
        /// <summary>
        /// Stored independently of NonRecoveryAddress, with no cross-check in either setter.
        /// </summary>
        private Boolean _UseNonRecoveryAddress = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public Boolean UseNonRecoveryAddress
        {
            get { return this._UseNonRecoveryAddress; }
            set
            {
                if (this._UseNonRecoveryAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseNonRecoveryAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseNonRecoveryAddress", this._UseNonRecoveryAddress, value); this._UseNonRecoveryAddress = value;
                }
            }
        }
        private AddressData _NonRecoveryAddress = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public AddressData NonRecoveryAddress
        {
            get { return this._NonRecoveryAddress; }
            set
            {
                if (this._NonRecoveryAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._NonRecoveryAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("NonRecoveryAddress", this._NonRecoveryAddress, value); this._NonRecoveryAddress = value;
                }
            }
        }
        /// <summary>
        /// Described as the backup device. UseBackupDeviceAddress, which is stored separately under
        /// tag 16, is not checked here.
        /// </summary>
        private AddressData _BackupDeviceAddress = null;
        [Category("")]
        [Description("백업 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public AddressData BackupDeviceAddress
        {
            get { return this._BackupDeviceAddress; }
            set
            {
                if (this._BackupDeviceAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._BackupDeviceAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("BackupDeviceAddress", this._BackupDeviceAddress, value); this._BackupDeviceAddress = value;
                }
            }
        }
        /// <summary>
        /// The member name is used as written both in SetChanged and in the property information
        /// built by MakeProperty. Renaming it changes the name that change reports carry.
        /// </summary>
        private AddressData _BackpCompleteDevice = null;
        [Category("")]
        [Description("백업 완료 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public AddressData BackpCompleteDevice
        {
            get { return this._BackpCompleteDevice; }
            set
            {
                if (this._BackpCompleteDevice != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._BackpCompleteDevice, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("BackpCompleteDevice", this._BackpCompleteDevice, value); this._BackpCompleteDevice = value;
                }
            }
        }
        /// <summary>
        /// Described as sending mail after a backup completes. It defaults to false.
        /// </summary>
        private Boolean _UseBackupCompleteEmail = false;
        [Category("")]
        [Description("백업완료 후 메일전송")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public Boolean UseBackupCompleteEmail
        {
            get { return this._UseBackupCompleteEmail; }
            set
            {
                if (this._UseBackupCompleteEmail != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseBackupCompleteEmail, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseBackupCompleteEmail", this._UseBackupCompleteEmail, value); this._UseBackupCompleteEmail = value;
                }
            }
        }
        /// <summary>
        /// A flag only. PrintStartAddress and PrintCompleteAddress are set and reset independently
        /// of it.
        /// </summary>
        private Boolean _UsePrint = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public Boolean UsePrint
        {
            get { return this._UsePrint; }
            set
            {
                if (this._UsePrint != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UsePrint, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UsePrint", this._UsePrint, value); this._UsePrint = value;
                }
            }
        }
        /// <summary>
        /// Described as the device that starts printing. Null by default.
        /// </summary>
        private AddressData _PrintStartAddress = null;
        [Category("")]
        [Description("인쇄 시작 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public AddressData PrintStartAddress
        {
            get { return this._PrintStartAddress; }
            set
            {
                if (this._PrintStartAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._PrintStartAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("PrintStartAddress", this._PrintStartAddress, value); this._PrintStartAddress = value;
                }
            }
        }
        /// <summary>
        /// Described as the device that signals that printing is complete. Null by default.
        /// </summary>
        private AddressData _PrintCompleteAddress = null;
        [Category("")]
        [Description("인쇄 완료 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public AddressData PrintCompleteAddress
        {
            get { return this._PrintCompleteAddress; }
            set
            {
                if (this._PrintCompleteAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._PrintCompleteAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("PrintCompleteAddress", this._PrintCompleteAddress, value); this._PrintCompleteAddress = value;
                }
            }
        }
        /// <summary>
        /// A list of margin values. InitProperty creates it empty, so nothing here fixes how many
        /// entries it holds or what order they are in.
        /// </summary>
        private HwCommList<double> _PrintMargin = null;
        [Category("")]
        [Description("여백")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public HwCommList<double> PrintMargin
        {
            get { return this._PrintMargin; }
            set
            {
                if (this._PrintMargin != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._PrintMargin, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("PrintMargin", this._PrintMargin, value); this._PrintMargin = value;
                }
            }
        }
        /// <summary>
        /// String != compares contents, so assigning the same text again is a no-op.
        /// </summary>
        private String _Description = "";
        [Category("")]
        [Description("사용자 설명")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public String Description
        {
            get { return this._Description; }
            set
            {
                if (this._Description != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._Description, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("Description", this._Description, value); this._Description = value;
                }
            }
        }
        /// <summary>
        /// Tag 16 follows tag 15 even though this flag sits next to BackupDeviceAddress in meaning.
        /// A new member needs the next unused tag, not a renumbering of the existing ones.
        /// </summary>
        private Boolean _UseBackupDeviceAddress = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public Boolean UseBackupDeviceAddress
        {
            get { return this._UseBackupDeviceAddress; }
            set
            {
                if (this._UseBackupDeviceAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseBackupDeviceAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseBackupDeviceAddress", this._UseBackupDeviceAddress, value); this._UseBackupDeviceAddress = value;
                }
            }
        }
        /// <summary>
        /// Unlike the alarm list class, this class sets up its lists first and then resets the
        /// remaining fields directly, bypassing the setters and their change reports.
        /// </summary>
        public override void InitProperty()
        {
            // The list is created with this object passed to its constructor.
            _GroupData = new HwCommList<HistoryAlarmGroup>(this);
            // Edits inside the list are reported with the same list object as old and new value,
            // because the list is changed in place and no separate old copy exists.
            _GroupData.PropertiChange = (ex) =>
            {
                SetChanged("GroupData", _GroupData, _GroupData);
            };
            _BackupLocation = SaveDeviceType.None;
            _UseDeleteAddress = false;
            _DeleteAddress = null;
            _DeleteComplete = null;
            _UseNonRecoveryAddress = false;
            _NonRecoveryAddress = null;
            _BackupDeviceAddress = null;
            _BackpCompleteDevice = null;
            _UseBackupCompleteEmail = false;
            _UsePrint = false;
            _PrintStartAddress = null;
            _PrintCompleteAddress = null;
            // Starts empty. Any margins must be added after the reset.
            _PrintMargin = new HwCommList<double>(this);
            // This hook follows the same pattern as the GroupData hook, so margin edits are
            // reported under PrintMargin.
            _PrintMargin.PropertiChange = (ex) =>
            {
                SetChanged("PrintMargin", _PrintMargin, _PrintMargin);
            };
            _Description = "";
            _UseBackupDeviceAddress = false;

            // Called last, so the fresh lists and reset fields leave no recorded changes behind.
            ClearChanged();
        }

		/// <summary>
		/// Builds the property information for this type.
		/// </summary>
		protected override void MakeProperty()
        {
            // The typeof argument must name this class, or the property information would describe
            // another type.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(HistoryAlarmSetting));
        }
    }
}
