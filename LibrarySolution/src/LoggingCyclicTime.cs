/*
 * Holds a time-driven repeat setting as a HwCommStruct. It combines a LoggingTimeType and a
 * LoggingWeekType, a short Year, five bytes named Month, Day, Hour, Minute and Sec, and the same
 * five Repeat bytes that LoggingCyclicDevice uses. The constructor stamps the base-class metadata,
 * and each setter reports only real changes to the base class before storing the value.
 * protobuf-net writes the thirteen properties under tags 1 to 13 in declaration order.
 * InitProperty restores every initializer value, with RepeatCounter set to 1 and everything
 * numeric else set to 0, and then clears the change log.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class LoggingCyclicTime : HwCommStruct
    {
        public LoggingCyclicTime()
        {
        	this.StructID = 43373;
        	this.ProductID = "SmartDesigner";
        	this.StructVariable = "LoggingCyclicTime";
        	this.StructName = "ProjectData - 조건 설정 - 주기(시간)";
        	this.StructDescription = "";
        	this.Version = 1;
        	this.UseDBAutomation = HwDBAutomation.NotDecide;
        	this.TableName = "";
        	this.UseHistory = false;
        }
        #region Property
        /// <summary>
        /// Hour is the initial value and the value InitProperty restores. The setter checks no
        /// combination with the other fields.
        /// </summary>
        private LoggingTimeType _TimeType = LoggingTimeType.Hour;
        [Category("")]
        [Description("1:매분, 2:매시, 3:매일, 4:매주, 5:매달, 6:매년, 7:한번")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public LoggingTimeType TimeType
        {
        	get
        	{
        		return this._TimeType;
        	}
        	set
        	{
        		if(this._TimeType != value)
        		{
        			if(base.ChangeObjectDetail(this._TimeType, value))
						base.SetChanged("TimeType", this._TimeType, value);
        			this._TimeType = value;
        		}
   			}
		}
		/// <summary>
		/// SunDay is both the initial value and the reset value. The setter stores a new value
		/// whatever TimeType holds.
		/// </summary>
		private LoggingWeekType _WeekType = LoggingWeekType.SunDay;
        [Category("")]
        [Description("1:일요일, 2:월요일, 3:화요일, ... 시간형식 종류를 '매주'로 설정한 경우에만 유효함")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public LoggingWeekType WeekType
        {
        	get
        	{
        		return this._WeekType;
        	}
        	set
        	{
        		if(this._WeekType != value)
        		{
        			if(base.ChangeObjectDetail(this._WeekType, value))
						base.SetChanged("WeekType", this._WeekType, value);
        			this._WeekType = value;
        		}
   			}
		}
		/// <summary>
		/// A short, so it holds -32768 to 32767, and the setter stores any of these. 0 is the
		/// default, and no check ties it to a calendar year.
		/// </summary>
		private short _Year = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public short Year
        {
        	get
        	{
        		return this._Year;
        	}
        	set
        	{
        		// Short values compare by number, so assigning the current year records nothing.
        		if(this._Year != value)
        		{
        			if(base.ChangeObjectDetail(this._Year, value))
						base.SetChanged("Year", this._Year, value);
        			this._Year = value;
        		}
   			}
		}
		/// <summary>
		/// Month, Day, Hour, Minute and Sec are bytes defaulting to 0, and none of their setters
		/// checks a calendar range. Any value from 0 to 255, such as Month = 13, is stored as
		/// given.
		/// </summary>
		private byte _Month = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public byte Month
        {
        	get
        	{
        		return this._Month;
        	}
        	set
        	{
        		if(this._Month != value)
        		{
        			if(base.ChangeObjectDetail(this._Month, value))
						base.SetChanged("Month", this._Month, value);
        			this._Month = value;
        		}
   			}
		}
		private byte _Day = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public byte Day
        {
        	get
        	{
        		return this._Day;
        	}
        	set
        	{
        		if(this._Day != value)
        		{
        			if(base.ChangeObjectDetail(this._Day, value))
						base.SetChanged("Day", this._Day, value);
        			this._Day = value;
        		}
   			}
		}
		private byte _Hour = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public byte Hour
        {
        	get
        	{
        		return this._Hour;
        	}
        	set
        	{
        		if(this._Hour != value)
        		{
        			if(base.ChangeObjectDetail(this._Hour, value))
						base.SetChanged("Hour", this._Hour, value);
        			this._Hour = value;
        		}
   			}
		}
		private byte _Minute = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
        public byte Minute
        {
        	get
        	{
        		return this._Minute;
        	}
        	set
        	{
        		if(this._Minute != value)
        		{
        			if(base.ChangeObjectDetail(this._Minute, value))
						base.SetChanged("Minute", this._Minute, value);
        			this._Minute = value;
        		}
   			}
		}
		private byte _Sec = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
        public byte Sec
        {
        	get
        	{
        		return this._Sec;
        	}
        	set
        	{
        		if(this._Sec != value)
        		{
        			if(base.ChangeObjectDetail(this._Sec, value))
						base.SetChanged("Sec", this._Sec, value);
        			this._Sec = value;
        		}
   			}
		}
		/// <summary>
		/// These five Repeat members share names and defaults with LoggingCyclicDevice but use tags
		/// 9 to 13 here. protobuf tags only need to be unique within one type, so the two layouts
		/// are independent and neither may be renumbered without breaking data already written.
		/// </summary>
		private byte _RepeatCounter = 1;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
        public byte RepeatCounter
        {
        	get
        	{
        		return this._RepeatCounter;
        	}
        	set
        	{
        		if(this._RepeatCounter != value)
        		{
        			if(base.ChangeObjectDetail(this._RepeatCounter, value))
						base.SetChanged("RepeatCounter", this._RepeatCounter, value);
        			this._RepeatCounter = value;
        		}
   			}
		}
		private byte _RepeatDay = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
        public byte RepeatDay
        {
        	get
        	{
        		return this._RepeatDay;
        	}
        	set
        	{
        		if(this._RepeatDay != value)
        		{
        			if(base.ChangeObjectDetail(this._RepeatDay, value))
						base.SetChanged("RepeatDay", this._RepeatDay, value);
        			this._RepeatDay = value;
        		}
   			}
		}
		private byte _RepeatHour = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
        public byte RepeatHour
        {
        	get
        	{
        		return this._RepeatHour;
        	}
        	set
        	{
        		if(this._RepeatHour != value)
        		{
        			if(base.ChangeObjectDetail(this._RepeatHour, value))
						base.SetChanged("RepeatHour", this._RepeatHour, value);
        			this._RepeatHour = value;
        		}
   			}
		}
		private byte _RepeatMinute = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
        public byte RepeatMinute
        {
        	get
        	{
        		return this._RepeatMinute;
        	}
        	set
        	{
        		if(this._RepeatMinute != value)
        		{
        			if(base.ChangeObjectDetail(this._RepeatMinute, value))
						base.SetChanged("RepeatMinute", this._RepeatMinute, value);
        			this._RepeatMinute = value;
        		}
   			}
		}
		private byte _RepeatSec = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
        public byte RepeatSec
        {
        	get
        	{
        		return this._RepeatSec;
        	}
        	set
        	{
        		if(this._RepeatSec != value)
        		{
        			if(base.ChangeObjectDetail(this._RepeatSec, value))
						base.SetChanged("RepeatSec", this._RepeatSec, value);
        			this._RepeatSec = value;
        		}
   			}
		}
		#endregion
		#region Method
        /// <summary>
        /// Resets all thirteen fields directly, so no setter reports a change, then calls
        /// ClearChanged. The values equal the field initializers and must stay in step with them.
        /// </summary>
        public override void InitProperty()  {
			this._TimeType = LoggingTimeType.Hour;
			this._WeekType = LoggingWeekType.SunDay;
			this._Year = 0;
			this._Month = 0;
			this._Day = 0;
			this._Hour = 0;
			this._Minute = 0;
			this._Sec = 0;
			this._RepeatCounter = 1;
			this._RepeatDay = 0;
			this._RepeatHour = 0;
			this._RepeatMinute = 0;
			this._RepeatSec = 0;
			base.ClearChanged();
        }
		protected override void MakeProperty() {
			// Passes typeof of this class so the property list covers these thirteen members.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingCyclicTime));
		}
		#endregion
    }
}
