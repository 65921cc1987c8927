/*
 * Holds a device-driven repeat setting as a HwCommStruct: an AddressData for the device, an
 * EdgeTrigger, and five byte counters named RepeatCounter, RepeatDay, RepeatHour, RepeatMinute and
 * RepeatSec. The constructor stamps the base-class metadata. Each setter skips equal values and
 * lets ChangeObjectDetail decide whether SetChanged records the change before it stores the new
 * value. protobuf-net writes the seven properties under tags 1 to 7. InitProperty restores the
 * initializer values, and RepeatCounter alone starts at 1.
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
    public class LoggingCyclicDevice : HwCommStruct
    {
        public LoggingCyclicDevice()
        {
        	this.StructID = 43372;
        	this.ProductID = "SmartDesigner";
        	this.StructVariable = "LoggingCyclicDevice";
        	this.StructName = "ProjectData - 조건 설정 - 주기(디바이스)";
        	this.StructDescription = "";
        	this.Version = 1;
        	this.UseDBAutomation = HwDBAutomation.NotDecide;
        	this.TableName = "";
        	this.UseHistory = false;
        }
        #region Property
        /// <summary>
        /// Null until assigned. The setter accepts null and compares with AddressData's !=
        /// operator, which is reference identity unless that type overloads it.
        /// </summary>
        private AddressData _Device = null;
        [Category("")]
        [Description("비트 디바이스 정보")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public AddressData Device
        {
        	get
        	{
        		return this._Device;
        	}
        	set
        	{
        		if(this._Device != value)
        		{
        			if(base.ChangeObjectDetail(this._Device, value))
						base.SetChanged("Device", this._Device, value);
        			this._Device = value;
        		}
   			}
		}
		/// <summary>
		/// Up is the initial value here and also the value InitProperty restores.
		/// </summary>
		private EdgeTrigger _EdgeType = EdgeTrigger.Up;
        [Category("")]
        [Description("0:상승에지, 1:하강에지, 2:변경시")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public EdgeTrigger EdgeType
        {
        	get
        	{
        		return this._EdgeType;
        	}
        	set
        	{
        		if(this._EdgeType != value)
        		{
        			if(base.ChangeObjectDetail(this._EdgeType, value))
						base.SetChanged("EdgeType", this._EdgeType, value);
        			this._EdgeType = value;
        		}
   			}
		}
		/// <summary>
		/// Defaults to 1 where the other repeat fields default to 0, and InitProperty keeps that
		/// difference. As a byte it can hold only 0 to 255, so a caller converting a larger int has
		/// to handle the overflow before assigning.
		/// </summary>
		private byte _RepeatCounter = 1;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public byte RepeatCounter
        {
        	get
        	{
        		return this._RepeatCounter;
        	}
        	set
        	{
        		// Byte values compare by number, so setting the same count again never reaches
        		// ChangeObjectDetail.
        		if(this._RepeatCounter != value)
        		{
        			if(base.ChangeObjectDetail(this._RepeatCounter, value))
						base.SetChanged("RepeatCounter", this._RepeatCounter, value);
        			this._RepeatCounter = value;
        		}
   			}
		}
		/// <summary>
		/// RepeatDay, RepeatHour, RepeatMinute and RepeatSec are all bytes from 0 to 255 with no
		/// range check in their setters. For example, RepeatMinute = 90 is stored as given.
		/// </summary>
		private byte _RepeatDay = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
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
		[ProtoMember(5, IsRequired = true)]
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
		[ProtoMember(6, IsRequired = true)]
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
		[ProtoMember(7, IsRequired = true)]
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
        /// Writes the seven fields directly, so no change is reported, then empties the change log.
        /// Device becomes null again, while RepeatCounter returns to 1, not 0.
        /// </summary>
        public override void InitProperty()  {
			this._Device = null;
			this._EdgeType = EdgeTrigger.Up;
			this._RepeatCounter = 1;
			this._RepeatDay = 0;
			this._RepeatHour = 0;
			this._RepeatMinute = 0;
			this._RepeatSec = 0;
			base.ClearChanged();
        }
		protected override void MakeProperty() {
			// Uses typeof of this class so that AllProperty lists the seven members above.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingCyclicDevice));
		}
		#endregion
    }
}
