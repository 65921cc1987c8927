/*
 * Holds a condition setting made of a LoggingConditionType selector plus three optional
 * sub-objects for time, device and condition settings, all null until assigned. Each setter skips
 * unchanged values, calls ChangeObjectDetail, and when it agrees, calls SetChanged with the
 * property name and the old and new values before storing the new one. InitProperty resets the
 * selector to Time, drops all three sub-objects and clears recorded changes; MakeProperty caches
 * this type's property info.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using sydetro.Type;
using sydetro;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class LoggingCondition : HwCommStruct
    {
        private LoggingConditionType _LoggingType = LoggingConditionType.Time;
        private LoggingCyclicTime _Time = null;
        private LoggingCyclicDevice _Device = null;
        private LoggingCyclicCondition _Condition = null;

        public LoggingCondition()
        {
            // Fixed identity and persistence metadata; this struct's StructID sits beside those of
            // the font and device-condition structs.
            this.StructID = 43370;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "LoggingCondition";
            this.StructName = "ProjectData - 조건 설정 (로깅 / 스케줄러 / 화면 스크립트 )";
            this.StructDescription = "로깅 / 스케줄러 / 화면 스크립트의 조건 설정에 공용으로 사용.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.TrueRecordWatching;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The Description numbers three options starting at 1. Nothing here ties the chosen
        /// LoggingType to which of Time, Device or Condition is set, so any number of the three may
        /// be non-null at once.
        /// </summary>
        [Category("")]
        [Description("1: 주기(시간), 2: 주기(디바이스), 3: 디바이스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public LoggingConditionType LoggingType
        {
            get
            {
                return this._LoggingType;
            }
            set
            {
                if (this._LoggingType != value)
                {
                    if (this.ChangeObjectDetail(this._LoggingType, value))
                        this.SetChanged("LoggingType", this._LoggingType, value);
                    this._LoggingType = value;
                }
            }
        }

        /// <summary>
        /// Tags 1 to 4 are the protobuf-net field numbers for this struct; keep them stable so
        /// existing data still maps onto these properties.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public LoggingCyclicTime Time
        {
            get
            {
                return this._Time;
            }
            set
            {
                // For the sub-object properties, != compares references unless their types
                // overload it. Assigning a separately built object with equal settings is
                // therefore still handled as a change.
                if (this._Time != value)
                {
                    if (this.ChangeObjectDetail(this._Time, value))
                        this.SetChanged("Time", this._Time, value);
                    this._Time = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public LoggingCyclicDevice Device
        {
            get
            {
                return this._Device;
            }
            set
            {
                if (this._Device != value)
                {
                    if (this.ChangeObjectDetail(this._Device, value))
                        this.SetChanged("Device", this._Device, value);
                    this._Device = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public LoggingCyclicCondition Condition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                if (this._Condition != value)
                {
                    if (this.ChangeObjectDetail(this._Condition, value))
                        this.SetChanged("Condition", this._Condition, value);
                    this._Condition = value;
                }
            }
        }

        /// <summary>
        /// Unlike the font structs, this method creates no child objects: the three sub-objects
        /// stay null, so readers must null-check them.
        /// </summary>
        public override void InitProperty()
        {
            this._LoggingType = LoggingConditionType.Time;
            this._Time = null;
            this._Device = null;
            this._Condition = null;
            // The fields are written directly rather than through the setters, and ClearChanged
            // afterwards leaves no recorded changes.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingCondition));
        }
    }
}
