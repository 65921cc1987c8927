/*
 * Holds the display settings for a date and time object: a date pattern, a time pattern, two
 * flags, and whether to show the date, the time or both. Each setter compares the new value with
 * its backing field, asks ChangeObjectDetail whether the change counts, records old and new
 * through SetChanged, and then stores the value. InitProperty restores the defaults the field
 * initializers give and clears the change log. MakeProperty loads AllProperty from COMMCODEINFO
 * for this type. ProtoMember tags 1 to 5 fix the protobuf-net field numbers.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable()]
    [ProtoContract]
    public class DateTimeDisplayInfo : HwCommStruct
    {
        /// <summary>
        /// Sets the identity and storage metadata inherited from HwCommStruct and leaves TableName
        /// empty. StructID 43433 differs from the IDs of the other structs in this library, which
        /// run from 43431 to 43437, one each.
        /// </summary>
        public DateTimeDisplayInfo()
        {
            StructID = 43433;
            ProductID = "SmartDesigner";
            StructVariable = "DateTimeDisplayInfo";
            StructName = "날짜 및 시간 표시 클래스";
            StructDescription = "시계, 알람표시기 오브젝트 사용";
            Version = 1;
            UseDBAutomation = HwDBAutomation.TableAndHistoryTable;
            TableName = "";
            UseHistory = false;
        }

        DisplayDateType _DisplayDateType = DisplayDateType.YYYYMMDD;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public DisplayDateType DisplayDateType
        {
            get { return _DisplayDateType; }
            set
            {
                // The guard skips assignments of an equal value, so neither ChangeObjectDetail nor
                // SetChanged runs for them.
                if (_DisplayDateType != value)
                {
                    // SetChanged runs before the assignment, so it receives the previous value as
                    // old and the incoming one as new. The field is updated even when
                    // ChangeObjectDetail returns false; only the record is skipped.
                    if (ChangeObjectDetail(_DisplayDateType, value)) SetChanged("DisplayDateType", _DisplayDateType, value);
                    _DisplayDateType = value;
                }
            }
        }
        DisplayTimeType _DisplayTimeType = DisplayTimeType.HHMM;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public DisplayTimeType DisplayTimeType
        {
            get { return _DisplayTimeType; }
            set
            {
                if (_DisplayTimeType != value)
                {
                    if (ChangeObjectDetail(_DisplayTimeType, value)) SetChanged("DisplayTimeType", _DisplayTimeType, value);
                    _DisplayTimeType = value;
                }
            }
        }
        bool _isZeroFill = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool isZeroFill
        {
            get { return _isZeroFill; }
            set
            {
                if (_isZeroFill != value)
                {
                    if (ChangeObjectDetail(_isZeroFill, value)) SetChanged("isZeroFill", _isZeroFill, value);
                    _isZeroFill = value;
                }
            }
        }
        bool _isDay = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool isDay
        {
            get { return _isDay; }
            set
            {
                if (_isDay != value)
                {
                    if (ChangeObjectDetail(_isDay, value)) SetChanged("isDay", _isDay, value);
                    _isDay = value;
                }
            }
        }

        DisplayDateTimeType _DateTimeType = DisplayDateTimeType.DateandTime;
        [Category("")]
        [Description("날짜 또는 시간 표시")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public DisplayDateTimeType DateTimeType
        {
            get { return _DateTimeType; }
            set
            {
                if (_DateTimeType != value)
                {
                    if (ChangeObjectDetail(_DateTimeType, value)) SetChanged("DateTimeType", _DateTimeType, value);
                    _DateTimeType = value;
                }
            }
        }

        /// <summary>
        /// Writes the backing fields directly rather than through the setters, so resetting creates
        /// no change records, and ClearChanged then drops any earlier ones. These values must match
        /// the field initializers above.
        /// </summary>
        public override void InitProperty()
        {
            _DisplayDateType = DisplayDateType.YYYYMMDD;
            _DisplayTimeType = DisplayTimeType.HHMM;
            _isZeroFill = false;
            _isDay = false;
            _DateTimeType = DisplayDateTimeType.DateandTime;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DateTimeDisplayInfo));
        }
    }
}
