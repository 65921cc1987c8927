/*
 * Holds the stored settings of one history alarm list: its name and ID, how the alarm device is
 * read, options such as backup, email and window display, and a list of alarm conditions. Each
 * property setter passes the old and new value to ChangeObjectDetail and, when that returns true,
 * reports the change through SetChanged before storing the value. InitProperty resets every field
 * directly, builds the Conditions list with a callback that reports item edits as a change of
 * Conditions, and then calls ClearChanged. Protobuf serialization depends on the ProtoMember tag
 * numbers 1 to 19.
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
    /// The class can be serialized in two ways: [Serializable] covers .NET serialization, and
    /// [ProtoContract] with the ProtoMember tags below covers protobuf-net.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class HistoryAlarmList : HwCommStruct
    {
        /// <summary>
        /// Only the inherited identity metadata is set here. Property fields take their initializer
        /// values, so Conditions stays null until InitProperty runs.
        /// </summary>
        public HistoryAlarmList()
        {
            StructID = 43051;
            ProductID = "SmartDesigner";
            StructVariable = "HistoryAlarmList";
            StructName = "ProjectData - 이력알람목록";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// This initializer must match the value in InitProperty, so the object looks the same
        /// whether it was just built or has been reset. The same holds for every other field.
        /// </summary>
        private String _AlarmListName = "";
        /// <summary>
        /// Protobuf tag 1 identifies this member in stored data. If a tag is renumbered or reused,
        /// data written earlier no longer reads into the same property. With IsRequired = true,
        /// protobuf-net writes the value even when it equals the default.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public String AlarmListName
        {
            get { return this._AlarmListName; }
            // Every setter below follows the same pattern. An equal value does nothing. A
            // different value goes to ChangeObjectDetail, and only a true result leads to
            // SetChanged, but the field is updated in both cases.
            set
            {
                // String != compares contents, so assigning an equal string, for example "" over
                // "", neither reports a change nor stores anything.
                if (this._AlarmListName != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._AlarmListName, value)) bEventSetted = true;

                    // The if covers only the SetChanged call, and the assignment after the
                    // semicolon always runs. SetChanged is called before the assignment, so it
                    // still receives the old value as its second argument.
                    if (bEventSetted) SetChanged("AlarmListName", this._AlarmListName, value); this._AlarmListName = value;
                }
            }
        }
        /// <summary>
        /// The default of 0 is also restored by InitProperty.
        /// </summary>
        private Int32 _AlarmListID = 0;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public Int32 AlarmListID
        {
            get { return this._AlarmListID; }
            set
            {
                if (this._AlarmListID != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._AlarmListID, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("AlarmListID", this._AlarmListID, value); this._AlarmListID = value;
                }
            }
        }
        /// <summary>
        /// Starts as Bit. The attribute text gives the choices as 1 for bit and 2 for word.
        /// </summary>
        private AlarmDataType _DeviceType = AlarmDataType.Bit;
        [Category("")]
        [Description("1:비트, 2:워드")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AlarmDataType DeviceType
        {
            get { return this._DeviceType; }
            set
            {
                if (this._DeviceType != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._DeviceType, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("DeviceType", this._DeviceType, value); this._DeviceType = value;
                }
            }
        }
        /// <summary>
        /// According to its description, this size (16, 32 or 64 bit) applies only when DeviceType
        /// selects a word device. The setter does not check DeviceType, so the value can be changed
        /// in either mode.
        /// </summary>
        private AlarmDeviceType _WordArea = AlarmDeviceType.BIT16;
        [Category("")]
        [Description("1:, 16bit, 2: 32bit, 3: 64bit. 디바이스 크기(워드 디바이스일 경우 유효)")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public AlarmDeviceType WordArea
        {
            get { return this._WordArea; }
            set
            {
                if (this._WordArea != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._WordArea, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("WordArea", this._WordArea, value); this._WordArea = value;
                }
            }
        }
        /// <summary>
        /// Starts as Sign. The description lists signed, unsigned and BCD as the three choices.
        /// </summary>
        private DeviceSignType _DeviceSigntype = DeviceSignType.Sign;
        [Category("")]
        [Description("1:부호, 2:무부호, 3:BCD")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public DeviceSignType DeviceSigntype
        {
            get { return this._DeviceSigntype; }
            set
            {
                if (this._DeviceSigntype != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._DeviceSigntype, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("DeviceSigntype", this._DeviceSigntype, value); this._DeviceSigntype = value;
                }
            }
        }
        /// <summary>
        /// This count is stored on its own and is not compared with the number of entries in
        /// Conditions anywhere in this class.
        /// </summary>
        private Int32 _AlarmItemCount = 0;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public Int32 AlarmItemCount
        {
            get { return this._AlarmItemCount; }
            set
            {
                if (this._AlarmItemCount != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._AlarmItemCount, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("AlarmItemCount", this._AlarmItemCount, value); this._AlarmItemCount = value;
                }
            }
        }
        private Int32 _VectorTableKey = 0;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public Int32 VectorTableKey
        {
            get { return this._VectorTableKey; }
            set
            {
                if (this._VectorTableKey != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._VectorTableKey, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("VectorTableKey", this._VectorTableKey, value); this._VectorTableKey = value;
                }
            }
        }
        /// <summary>
        /// Stored as a float with a default of 0 and no range check in the setter.
        /// </summary>
        private float _PoolTime = 0;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public float PoolTime
        {
            get { return this._PoolTime; }
            set
            {
                // The exact float comparison treats any bit-level difference as a change. A NaN
                // value always counts as a change, because NaN never equals itself.
                if (this._PoolTime != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._PoolTime, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("PoolTime", this._PoolTime, value); this._PoolTime = value;
                }
            }
        }
        private Boolean _UseAlarmBackup = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public Boolean UseAlarmBackup
        {
            get { return this._UseAlarmBackup; }
            set
            {
                if (this._UseAlarmBackup != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseAlarmBackup, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseAlarmBackup", this._UseAlarmBackup, value); this._UseAlarmBackup = value;
                }
            }
        }
        private Boolean _UseSelectedAlarmAddress = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public Boolean UseSelectedAlarmAddress
        {
            get { return this._UseSelectedAlarmAddress; }
            set
            {
                if (this._UseSelectedAlarmAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseSelectedAlarmAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseSelectedAlarmAddress", this._UseSelectedAlarmAddress, value); this._UseSelectedAlarmAddress = value;
                }
            }
        }
        /// <summary>
        /// Null until something assigns it, and InitProperty puts it back to null. Nothing here
        /// requires it to be set when UseSelectedAlarmAddress is true.
        /// </summary>
        private AddressData _SelectAlarmAddress = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public AddressData SelectAlarmAddress
        {
            get { return this._SelectAlarmAddress; }
            set
            {
                if (this._SelectAlarmAddress != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._SelectAlarmAddress, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("SelectAlarmAddress", this._SelectAlarmAddress, value); this._SelectAlarmAddress = value;
                }
            }
        }
        /// <summary>
        /// Starts as None. The description gives 0 to 3 as none, on occurrence, on recovery and
        /// both.
        /// </summary>
        private AlarmEmail _UseEmail = AlarmEmail.None;
        [Category("")]
        [Description("0:None, 1:발생, 2:복귀, 3:모두")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public AlarmEmail UseEmail
        {
            get { return this._UseEmail; }
            set
            {
                if (this._UseEmail != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseEmail, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseEmail", this._UseEmail, value); this._UseEmail = value;
                }
            }
        }
        /// <summary>
        /// This setting and isLangTableContinue start as Continue. isWindowsContinue and
        /// isAlarmCountContinue start as Others. InitProperty repeats these same defaults.
        /// </summary>
        private ContinueTypes _isDeviceContinue = ContinueTypes.Continue;
        [Category("")]
        [Description("1:개별, 2:연속")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public ContinueTypes isDeviceContinue
        {
            get { return this._isDeviceContinue; }
            set
            {
                if (this._isDeviceContinue != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._isDeviceContinue, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("isDeviceContinue", this._isDeviceContinue, value); this._isDeviceContinue = value;
                }
            }
        }
        private ContinueTypes _isLangTableContinue = ContinueTypes.Continue;
        [Category("")]
        [Description("1:개별, 2:연속")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public ContinueTypes isLangTableContinue
        {
            get { return this._isLangTableContinue; }
            set
            {
                if (this._isLangTableContinue != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._isLangTableContinue, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("isLangTableContinue", this._isLangTableContinue, value); this._isLangTableContinue = value;
                }
            }
        }
        private Boolean _UseWindowsDetailShow = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public Boolean UseWindowsDetailShow
        {
            get { return this._UseWindowsDetailShow; }
            set
            {
                if (this._UseWindowsDetailShow != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseWindowsDetailShow, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseWindowsDetailShow", this._UseWindowsDetailShow, value); this._UseWindowsDetailShow = value;
                }
            }
        }
        /// <summary>
        /// Unlike the two Continue-type settings above, this one defaults to Others in both the
        /// initializer and InitProperty.
        /// </summary>
        private ContinueTypes _isWindowsContinue = ContinueTypes.Others;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public ContinueTypes isWindowsContinue
        {
            get { return this._isWindowsContinue; }
            set
            {
                if (this._isWindowsContinue != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._isWindowsContinue, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("isWindowsContinue", this._isWindowsContinue, value); this._isWindowsContinue = value;
                }
            }
        }
        private Boolean _UseAlarmSaveCount = false;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public Boolean UseAlarmSaveCount
        {
            get { return this._UseAlarmSaveCount; }
            set
            {
                if (this._UseAlarmSaveCount != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._UseAlarmSaveCount, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("UseAlarmSaveCount", this._UseAlarmSaveCount, value); this._UseAlarmSaveCount = value;
                }
            }
        }
        private ContinueTypes _isAlarmCountContinue = ContinueTypes.Others;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public ContinueTypes isAlarmCountContinue
        {
            get { return this._isAlarmCountContinue; }
            set
            {
                if (this._isAlarmCountContinue != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._isAlarmCountContinue, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("isAlarmCountContinue", this._isAlarmCountContinue, value); this._isAlarmCountContinue = value;
                }
            }
        }
        /// <summary>
        /// Null after construction. InitProperty replaces it with an owned, hooked list.
        /// </summary>
        private HwCommList<HistoryAlarmItem> _Conditions = null;
        [Category("")]
        [Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(19, IsRequired = true)]
        public HwCommList<HistoryAlarmItem> Conditions
        {
            get { return this._Conditions; }
            set
            {
                // Swapping in another list object counts as a change here. Edits inside the list
                // reach SetChanged only through the PropertiChange callback set up in
                // InitProperty, and this setter attaches no callback to the new list.
                if (this._Conditions != value)
                {
                    bool bEventSetted = false;
                    if (ChangeObjectDetail(this._Conditions, value)) bEventSetted = true;

                    if (bEventSetted) SetChanged("Conditions", this._Conditions, value); this._Conditions = value;
                }
            }
        }
        /// <summary>
        /// Puts every property back to its default and starts a fresh Conditions list. The fields
        /// are written directly rather than through the setters, so none of these assignments goes
        /// through ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _AlarmListName = "";
            _AlarmListID = 0;
            _DeviceType = AlarmDataType.Bit;
            _WordArea = AlarmDeviceType.BIT16;
            _DeviceSigntype = DeviceSignType.Sign;
            _AlarmItemCount = 0;
            _VectorTableKey = 0;
            _PoolTime = 0;
            _UseAlarmBackup = false;
            _UseSelectedAlarmAddress = false;
            _SelectAlarmAddress = null;
            _UseEmail = AlarmEmail.None;
            _isDeviceContinue = ContinueTypes.Continue;
            _isLangTableContinue = ContinueTypes.Continue;
            _UseWindowsDetailShow = false;
            _isWindowsContinue = ContinueTypes.Others;
            _UseAlarmSaveCount = false;
            _isAlarmCountContinue = ContinueTypes.Others;
            // The list is created with this object passed to its constructor.
            _Conditions = new HwCommList<HistoryAlarmItem>(this);
            // The callback turns any list notification into a Conditions change and ignores its
            // argument.
            _Conditions.PropertiChange = (ex) =>
            {
                // The same list object is passed as both old and new value, because the list is
                // changed in place.
                SetChanged("Conditions", _Conditions, _Conditions);
            };

            // ClearChanged runs last, after the defaults and the list hook are in place, so the
            // reset object starts with no recorded changes.
            ClearChanged();
        }

		/// <summary>
		/// Fills AllProperty with property information for this concrete type.
		/// </summary>
		protected override void MakeProperty()
        {
            // typeof names this class rather than the base class. A copy of this class must pass
            // its own type here.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(HistoryAlarmList));
        }
    }
}
