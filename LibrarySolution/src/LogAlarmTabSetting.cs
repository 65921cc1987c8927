/*
 * Holds the table-tab settings of the alarm display. These cover grid size, row height and column
 * widths, sort order, line colour and thickness, column header texts and header type, and
 * per-column display info. They also cover a detail window position, repair and confirm modes, an
 * alarm group filter, the switches Usearise, UseGroup, UseRepair and UseComfirm, date-time
 * formats, and confirm and repair colours. Every property uses the same setter pattern: compare,
 * ask ChangeObjectDetail, call SetChanged, then store. Colours are serialized through private int
 * shadow properties in ARGB form. InitProperty restores every default and then clears the change
 * record, and MakeProperty supplies the type's property metadata.
 */
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    /// <summary>
    /// Protobuf member numbers run from 1 to 30 without gaps. The five colour properties carry no
    /// number themselves; their numbers sit on the int shadow properties. Changing or reusing a
    /// number would misread data that was already serialized.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [Serializable]
    public class LogAlarmTabSetting : HwCommStruct
    {
        /// <summary>
        /// No range check is made, so zero or negative column counts are stored as given.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("상세설명 참고")]
        [Localizable(true)]
        [Browsable(true)]
        public int ColumnNumber
        {
            get
            {
                return _ColumnNumber;
            }
            set
            {
                // For value types, != compares values. Setting ColumnNumber to 5 on a default
                // object returns here, and ChangeObjectDetail is never consulted.
                if (_ColumnNumber != value)
                {
                    // Because SetChanged runs before the assignment, setting 8 on a default object
                    // passes the values (5, 8) while _ColumnNumber still holds 5. If
                    // ChangeObjectDetail returns false, 8 is still stored but no change is
                    // recorded.
                    if (ChangeObjectDetail(_ColumnNumber, value)) SetChanged("ColumnNumber", _ColumnNumber, value);
                    _ColumnNumber = value;
                }
            }
        }
        /// <summary>
        /// This initializer default and the value written in InitProperty are kept separately, so
        /// both must be changed together.
        /// </summary>
        int _ColumnNumber = 5;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public int RowNumber
        {
            get
            {
                return _RowNumber;
            }
            set
            {
                if (_RowNumber != value)
                {
                    if (ChangeObjectDetail(_RowNumber, value)) SetChanged("RowNumber", _RowNumber, value);
                    _RowNumber = value;
                }
            }
        }
        int _RowNumber = 5;

        /// <summary>
        /// Defaults to OldtoNew, both here and in InitProperty.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("오래된 것 <-> 최근 것")]
        [Localizable(true)]
        [Browsable(true)]
        public LoggingTrendDisplayOrder SortData
        {
            get
            {
                return _SortData;
            }
            set
            {
                if (_SortData != value)
                {
                    if (ChangeObjectDetail(_SortData, value)) SetChanged("SortData", _SortData, value);
                    _SortData = value;
                }
            }
        }
        LoggingTrendDisplayOrder _SortData = LoggingTrendDisplayOrder.OldtoNew;

        /// <summary>
        /// The double comparison is exact, so 25.0 compared with 25.0000001 counts as a change and
        /// goes through change tracking.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public double RowHeight
        {
            get
            {
                return _RowHeight;
            }
            set
            {
                if (_RowHeight != value)
                {
                    if (ChangeObjectDetail(_RowHeight, value)) SetChanged("RowHeight", _RowHeight, value);
                    _RowHeight = value;
                }
            }
        }
        double _RowHeight = 25;

        /// <summary>
        /// Null from the initializer until InitProperty replaces it with an empty owned list. A
        /// list assigned through the setter gets no PropertiChange hook, so later edits inside it
        /// are not reported as ColumnWidth changes.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<double> ColumnWidth
        {
            get
            {
                return _ColumnWidth;
            }
            set
            {
                if (_ColumnWidth != value)
                {
                    if (ChangeObjectDetail(_ColumnWidth, value)) SetChanged("ColumnWidth", _ColumnWidth, value);
                    _ColumnWidth = value;
                }
            }
        }
        HwCommList<double> _ColumnWidth = null;

        /// <summary>
        /// Null by default, and InitProperty resets it to null as well, so readers must allow for a
        /// missing CharDisplay.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("[열 머리글]")]
        [Localizable(true)]
        [Browsable(true)]
        public CharDisplay ColumnCharDisplayDelete
        {
            get
            {
                return _ColumnCharDisplayDelete;
            }
            set
            {
                if (_ColumnCharDisplayDelete != value)
                {
                    if (ChangeObjectDetail(_ColumnCharDisplayDelete, value)) SetChanged("ColumnCharDisplayDelete", _ColumnCharDisplayDelete, value);
                    _ColumnCharDisplayDelete = value;
                }
            }
        }
        CharDisplay _ColumnCharDisplayDelete = null;

        /// <summary>
        /// Not a protobuf member itself; its value is serialized through TableLineColorSerialized,
        /// member 7.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color TableLineColor
        {
            get
            {
                return _TableLineColor;
            }
            set
            {
                if (_TableLineColor != value)
                {
                    if (ChangeObjectDetail(_TableLineColor, value)) SetChanged("TableLineColor", _TableLineColor, value);
                    _TableLineColor = value;
                }
            }
        }
        /// <summary>
        /// Black is the default here and in InitProperty.
        /// </summary>
        System.Drawing.Color _TableLineColor = System.Drawing.Color.Black;
        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one int. The default Black travels as
        /// 0xFF000000, which is -16777216 as a signed int. On read, FromArgb rebuilds the colour
        /// and assigns it through the public setter, so deserialization goes through the same
        /// change tracking as a user edit.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        int TableLineColorSerialized { get { return TableLineColor.ToArgb(); } set { TableLineColor = System.Drawing.Color.FromArgb(value); } }

        /// <summary>
        /// Integer thickness defaulting to 1, with no lower bound enforced.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public int TableLineThickness
        {
            get
            {
                return _TableLineThickness;
            }
            set
            {
                if (_TableLineThickness != value)
                {
                    if (ChangeObjectDetail(_TableLineThickness, value)) SetChanged("TableLineThickness", _TableLineThickness, value);
                    _TableLineThickness = value;
                }
            }
        }
        int _TableLineThickness = 1;

        /// <summary>
        /// Reset by InitProperty to an empty owned list whose internal edits are reported under
        /// ColumnHeaderText. A list assigned through the setter gets no such hook.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        [Category("")]
        [Description("[열 머리글] 직접입력/다국어 테이블")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<TableHeaderSetting> ColumnHeaderText
        {
            get
            {
                return _ColumnHeaderText;
            }
            set
            {
                if (_ColumnHeaderText != value)
                {
                    if (ChangeObjectDetail(_ColumnHeaderText, value)) SetChanged("ColumnHeaderText", _ColumnHeaderText, value);
                    _ColumnHeaderText = value;
                }
            }
        }
        HwCommList<TableHeaderSetting> _ColumnHeaderText = null;

        /// <summary>
        /// Defaults to StaticText in both the initializer and InitProperty.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        [Category("")]
        [Description("[열 머리글] 직접입력/다국어 테이블")]
        [Localizable(true)]
        [Browsable(true)]
        public TableHeaderTitleTypes HeaderType
        {
            get
            {
                return _HeaderType;
            }
            set
            {
                if (_HeaderType != value)
                {
                    if (ChangeObjectDetail(_HeaderType, value)) SetChanged("HeaderType", _HeaderType, value);
                    _HeaderType = value;
                }
            }
        }
        TableHeaderTitleTypes _HeaderType = TableHeaderTitleTypes.StaticText;

        /// <summary>
        /// Same list handling as ColumnWidth: null until InitProperty, then an empty owned list
        /// whose internal edits are reported as ColumnDisplayInfos changes.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<LogTableNumberDisplay> ColumnDisplayInfos
        {
            get
            {
                return _ColumnDisplayInfos;
            }
            set
            {
                if (_ColumnDisplayInfos != value)
                {
                    if (ChangeObjectDetail(_ColumnDisplayInfos, value)) SetChanged("ColumnDisplayInfos", _ColumnDisplayInfos, value);
                    _ColumnDisplayInfos = value;
                }
            }
        }
        HwCommList<LogTableNumberDisplay> _ColumnDisplayInfos = null;

        /// <summary>
        /// Defaults to false. The X and Y positions below default to null and are reset to null by
        /// InitProperty, so they must be checked before use.
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseDetailWindowsLocation
        {
            get
            {
                return _UseDetailWindowsLocation;
            }
            set
            {
                if (_UseDetailWindowsLocation != value)
                {
                    if (ChangeObjectDetail(_UseDetailWindowsLocation, value)) SetChanged("UseDetailWindowsLocation", _UseDetailWindowsLocation, value);
                    _UseDetailWindowsLocation = value;
                }
            }
        }
        bool _UseDetailWindowsLocation = false;

        [ProtoBuf.ProtoMember(13, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public NumberData DetailWindowsXPos
        {
            get
            {
                return _DetailWindowsXPos;
            }
            set
            {
                if (_DetailWindowsXPos != value)
                {
                    if (ChangeObjectDetail(_DetailWindowsXPos, value)) SetChanged("DetailWindowsXPos", _DetailWindowsXPos, value);
                    _DetailWindowsXPos = value;
                }
            }
        }
        NumberData _DetailWindowsXPos = null;

        [ProtoBuf.ProtoMember(14, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public NumberData DetailWindowsYPos
        {
            get
            {
                return _DetailWindowsYPos;
            }
            set
            {
                if (_DetailWindowsYPos != value)
                {
                    if (ChangeObjectDetail(_DetailWindowsYPos, value)) SetChanged("DetailWindowsYPos", _DetailWindowsYPos, value);
                    _DetailWindowsYPos = value;
                }
            }
        }
        NumberData _DetailWindowsYPos = null;

        /// <summary>
        /// The repair and confirm types default to NoneRepair and NoneConfirm. Both are compared as
        /// enum values, so reassigning the current value records nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LogAlramRepairTypes LogAlramRepairType
        {
            get
            {
                return _LogAlramRepairType;
            }
            set
            {
                if (_LogAlramRepairType != value)
                {
                    if (ChangeObjectDetail(_LogAlramRepairType, value)) SetChanged("LogAlramRepairType", _LogAlramRepairType, value);
                    _LogAlramRepairType = value;
                }
            }
        }
        LogAlramRepairTypes _LogAlramRepairType = LogAlramRepairTypes.NoneRepair;

        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LogAlramConfirmTypes LogAlramConfirmType
        {
            get
            {
                return _LogAlramConfirmType;
            }
            set
            {
                if (_LogAlramConfirmType != value)
                {
                    if (ChangeObjectDetail(_LogAlramConfirmType, value)) SetChanged("LogAlramConfirmType", _LogAlramConfirmType, value);
                    _LogAlramConfirmType = value;
                }
            }
        }
        LogAlramConfirmTypes _LogAlramConfirmType = LogAlramConfirmTypes.NoneConfirm;

        /// <summary>
        /// Off by default with index 0. AlarmGroupindex is stored without any range check against
        /// the existing groups.
        /// </summary>
        [ProtoBuf.ProtoMember(17, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseAlarmGroupTarget
        {
            get
            {
                return _UseAlarmGroupTarget;
            }
            set
            {
                if (_UseAlarmGroupTarget != value)
                {
                    if (ChangeObjectDetail(_UseAlarmGroupTarget, value)) SetChanged("UseAlarmGroupTarget", _UseAlarmGroupTarget, value);
                    _UseAlarmGroupTarget = value;
                }
            }
        }
        bool _UseAlarmGroupTarget = false;

        /// <summary>
        /// Plain int, so any value including negatives is stored.
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public int AlarmGroupindex
        {
            get
            {
                return _AlarmGroupindex;
            }
            set
            {
                if (_AlarmGroupindex != value)
                {
                    if (ChangeObjectDetail(_AlarmGroupindex, value)) SetChanged("AlarmGroupindex", _AlarmGroupindex, value);
                    _AlarmGroupindex = value;
                }
            }
        }
        int _AlarmGroupindex = 0;

        /// <summary>
        /// Usearise, UseGroup, UseRepair and UseComfirm all default to true, both here and in
        /// InitProperty.
        /// </summary>
        [ProtoBuf.ProtoMember(19, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool Usearise
        {
            get
            {
                return _Usearise;
            }
            set
            {
                if (_Usearise != value)
                {
                    if (ChangeObjectDetail(_Usearise, value)) SetChanged("Usearise", _Usearise, value);
                    _Usearise = value;
                }
            }
        }
        bool _Usearise = true;

        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseGroup
        {
            get
            {
                return _UseGroup;
            }
            set
            {
                if (_UseGroup != value)
                {
                    if (ChangeObjectDetail(_UseGroup, value)) SetChanged("UseGroup", _UseGroup, value);
                    _UseGroup = value;
                }
            }
        }
        bool _UseGroup = true;

        [ProtoBuf.ProtoMember(21, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseRepair
        {
            get
            {
                return _UseRepair;
            }
            set
            {
                if (_UseRepair != value)
                {
                    if (ChangeObjectDetail(_UseRepair, value)) SetChanged("UseRepair", _UseRepair, value);
                    _UseRepair = value;
                }
            }
        }
        bool _UseRepair = true;

        [ProtoBuf.ProtoMember(22, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseComfirm
        {
            get
            {
                return _UseComfirm;
            }
            set
            {
                if (_UseComfirm != value)
                {
                    if (ChangeObjectDetail(_UseComfirm, value)) SetChanged("UseComfirm", _UseComfirm, value);
                    _UseComfirm = value;
                }
            }
        }
        bool _UseComfirm = true;

        /// <summary>
        /// The three DateTimeDisplayInfo settings for arise, repair and confirm default to null and
        /// are reset to null by InitProperty.
        /// </summary>
        [ProtoBuf.ProtoMember(23, IsRequired = true)]
        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public DateTimeDisplayInfo AriseDateTimeDisplay
        {
            get
            {
                return _AriseDateTimeDisplay;
            }
            set
            {
                if (_AriseDateTimeDisplay != value)
                {
                    if (ChangeObjectDetail(_AriseDateTimeDisplay, value)) SetChanged("AriseDateTimeDisplay", _AriseDateTimeDisplay, value);
                    _AriseDateTimeDisplay = value;
                }
            }
        }
        DateTimeDisplayInfo _AriseDateTimeDisplay = null;

        [ProtoBuf.ProtoMember(24, IsRequired = true)]
        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public DateTimeDisplayInfo RepairDateTimeDisplay
        {
            get
            {
                return _RepairDateTimeDisplay;
            }
            set
            {
                if (_RepairDateTimeDisplay != value)
                {
                    if (ChangeObjectDetail(_RepairDateTimeDisplay, value)) SetChanged("RepairDateTimeDisplay", _RepairDateTimeDisplay, value);
                    _RepairDateTimeDisplay = value;
                }
            }
        }
        DateTimeDisplayInfo _RepairDateTimeDisplay = null;

        [ProtoBuf.ProtoMember(25, IsRequired = true)]
        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public DateTimeDisplayInfo ComfirmDateTimeDisplay
        {
            get
            {
                return _ComfirmDateTimeDisplay;
            }
            set
            {
                if (_ComfirmDateTimeDisplay != value)
                {
                    if (ChangeObjectDetail(_ComfirmDateTimeDisplay, value)) SetChanged("ComfirmDateTimeDisplay", _ComfirmDateTimeDisplay, value);
                    _ComfirmDateTimeDisplay = value;
                }
            }
        }
        DateTimeDisplayInfo _ComfirmDateTimeDisplay = null;

        /// <summary>
        /// ComfirmBackColor, ComfirmForeColor, RepairBackColor and RepairForeColor all default to
        /// Black. Each is serialized through its own int shadow property, members 26 to 29, in ARGB
        /// form.
        /// </summary>
        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color ComfirmBackColor
        {
            get
            {
                return _ComfirmBackColor;
            }
            set
            {
                if (_ComfirmBackColor != value)
                {
                    if (ChangeObjectDetail(_ComfirmBackColor, value)) SetChanged("ComfirmBackColor", _ComfirmBackColor, value);
                    _ComfirmBackColor = value;
                }
            }
        }
        System.Drawing.Color _ComfirmBackColor = System.Drawing.Color.Black;
        /// <summary>
        /// Serializes ComfirmBackColor as an ARGB int, and on read assigns through the public
        /// setter.
        /// </summary>
        [ProtoBuf.ProtoMember(26, IsRequired = true)]
        int ComfirmBackColorSerialized { get { return ComfirmBackColor.ToArgb(); } set { ComfirmBackColor = System.Drawing.Color.FromArgb(value); } }

        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color ComfirmForeColor
        {
            get
            {
                return _ComfirmForeColor;
            }
            set
            {
                if (_ComfirmForeColor != value)
                {
                    if (ChangeObjectDetail(_ComfirmForeColor, value)) SetChanged("ComfirmForeColor", _ComfirmForeColor, value);
                    _ComfirmForeColor = value;
                }
            }
        }
        System.Drawing.Color _ComfirmForeColor = System.Drawing.Color.Black;
        [ProtoBuf.ProtoMember(27, IsRequired = true)]
        int ComfirmForeColorSerialized { get { return ComfirmForeColor.ToArgb(); } set { ComfirmForeColor = System.Drawing.Color.FromArgb(value); } }

        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color RepairBackColor
        {
            get
            {
                return _RepairBackColor;
            }
            set
            {
                if (_RepairBackColor != value)
                {
                    if (ChangeObjectDetail(_RepairBackColor, value)) SetChanged("RepairBackColor", _RepairBackColor, value);
                    _RepairBackColor = value;
                }
            }
        }
        System.Drawing.Color _RepairBackColor = System.Drawing.Color.Black;
        [ProtoBuf.ProtoMember(28, IsRequired = true)]
        int RepairBackColorSerialized { get { return RepairBackColor.ToArgb(); } set { RepairBackColor = System.Drawing.Color.FromArgb(value); } }

        [Category("")]
        [Description("[표시형태]")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color RepairForeColor
        {
            get
            {
                return _RepairForeColor;
            }
            set
            {
                if (_RepairForeColor != value)
                {
                    if (ChangeObjectDetail(_RepairForeColor, value)) SetChanged("RepairForeColor", _RepairForeColor, value);
                    _RepairForeColor = value;
                }
            }
        }
        System.Drawing.Color _RepairForeColor = System.Drawing.Color.Black;
        [ProtoBuf.ProtoMember(29, IsRequired = true)]
        int RepairForeColorSerialized { get { return RepairForeColor.ToArgb(); } set { RepairForeColor = System.Drawing.Color.FromArgb(value); } }

        /// <summary>
        /// Member 30; defaults to true.
        /// </summary>
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool IsUseHeader
        {
            get
            {
                return _IsUseHeader;
            }
            set
            {
                if (_IsUseHeader != value)
                {
                    if (ChangeObjectDetail(_IsUseHeader, value)) SetChanged("IsUseHeader", _IsUseHeader, value);
                    _IsUseHeader = value;
                }
            }
        }
        bool _IsUseHeader = true;

        /// <summary>
        /// Sets the struct's identity metadata: ID, product, variable and display name, an empty
        /// description, version 2, DB automation always on, an empty table name and no history.
        /// This constructor does not call InitProperty, so the three list fields keep their null
        /// initializer values until InitProperty runs.
        /// </summary>
        public LogAlarmTabSetting()
        {

            this.StructID = 43303;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "LogAlarmTabSetting";
            this.StructName = "오브젝트 - 알람표시기 - 표서식";
            this.StructDescription = "";
            this.Version = 2;
            this.UseDBAutomation = HwDBAutomation.Always;
            this.TableName = "";
            this.UseHistory = false;

        }

        /// <summary>
        /// Assigns every field directly, so the setters' change tracking is not triggered. Scalars,
        /// enums and colours get the same values as their initializers. The three lists become new
        /// empty owned lists instead of null.
        /// </summary>
        public override void InitProperty()
        {

            _ColumnNumber = 5;
            _RowNumber = 5;
            _SortData = LoggingTrendDisplayOrder.OldtoNew;
            _RowHeight = 25;
            // The owner is this object. The delegate reports any change inside the list as a
            // ColumnWidth change, with the same instance as old and new value.
            _ColumnWidth = new HwCommList<double>(this);
            _ColumnWidth.PropertiChange = delegate (object ex) { SetChanged("ColumnWidth", _ColumnWidth, _ColumnWidth); };
            // Reference-typed settings other than the three lists are reset to null, not to new
            // default instances.
            _ColumnCharDisplayDelete = null;
            _TableLineColor = System.Drawing.Color.Black;
            _TableLineThickness = 1;
            _ColumnHeaderText = new HwCommList<TableHeaderSetting>(this);
            _ColumnHeaderText.PropertiChange = delegate (object ex) { SetChanged("ColumnHeaderText", _ColumnHeaderText, _ColumnHeaderText); };
            _HeaderType = TableHeaderTitleTypes.StaticText;
            _ColumnDisplayInfos = new HwCommList<LogTableNumberDisplay>(this);
            _ColumnDisplayInfos.PropertiChange = delegate (object ex) { SetChanged("ColumnDisplayInfos", _ColumnDisplayInfos, _ColumnDisplayInfos); };
            _UseDetailWindowsLocation = false;
            _DetailWindowsXPos = null;
            _DetailWindowsYPos = null;
            _LogAlramRepairType = LogAlramRepairTypes.NoneRepair;
            _LogAlramConfirmType = LogAlramConfirmTypes.NoneConfirm;
            _UseAlarmGroupTarget = false;
            _AlarmGroupindex = 0;
            _Usearise = true;
            _UseGroup = true;
            _UseRepair = true;
            _UseComfirm = true;
            _AriseDateTimeDisplay = null;
            _RepairDateTimeDisplay = null;
            _ComfirmDateTimeDisplay = null;
            _ComfirmBackColor = System.Drawing.Color.Black;
            _ComfirmForeColor = System.Drawing.Color.Black;
            _RepairBackColor = System.Drawing.Color.Black;
            _RepairForeColor = System.Drawing.Color.Black;
            _IsUseHeader = true;

            // Must remain the final step, so the object leaves InitProperty with an empty change
            // record.
            ClearChanged();
        }

        /// <summary>
        /// Supplies the base class with the property metadata of LogAlarmTabSetting by explicit
        /// type.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LogAlarmTabSetting));
        }
    }
}
