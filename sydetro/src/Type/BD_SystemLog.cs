/*
 * Holds one log entry: a BD_SystemLogType, a list of link keys, a value text, an alarm status
 * byte, a timestamp and two message strings, serialized under protobuf-net tags 10 through 70.
 * Every setter follows the same pattern: equality check, optional SetChanged, then assignment.
 * InitProperty rebuilds the defaults, creating the LinkKeys list bound to this object and wiring
 * its PropertiChange callback to SetChanged for LinkKeys. MakeProperty fills AllProperty, which
 * the lookup methods scan.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Sockets;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// IsRequired on every ProtoMember makes protobuf-net write each field even when it holds its
    /// default, such as AlarmStatus 0 or LogType EventLog. The tag numbers are the wire identity,
    /// so changing one breaks reading data written with the old number.
    /// </summary>
    [Serializable, ProtoContract]
    public class BD_SystemLog:HwCommStruct
    {
        private BD_SystemLogType _LogType = BD_SystemLogType.EventLog;
        /// <summary>
        /// Unlike the other reference fields, this one is only created in InitProperty; on an
        /// object where that has not run, LinkKeys is null.
        /// </summary>
        private HwCommList<string> _LinkKeys = null;
        private string _ValueText = null;
        private byte _AlarmStatus = 0;
        /// <summary>
        /// The field initializer reads the clock at construction, so two logs built a second apart
        /// carry timestamps a second apart even if TimeData is never set.
        /// </summary>
        private DateTime _TimeData = DateTime.Now;
        private string _Message = null;
        private string _DevMessage = null;

        public BD_SystemLog()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 363;     
            this.ProductID = "iasm";
            this.StructVariable = "BD_SystemLog";
            this.StructName = "로그 데이터";
            this.StructDescription = "각 종류별 로그 구성 방법에 대해 설정하는 구조체입니다.";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
        }
        
        /// <summary>
        /// Enum BD_SystemLogType 사용
        /// </summary>
        [Category(""), Description("Enum BD_SystemLogType 사용"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired = true)]
		public BD_SystemLogType LogType
		{
			get
			{
				return _LogType;
			}
			set
			{
				if (_LogType != value)
				{
                    if (ChangeObjectDetail(_LogType, value))
                        SetChanged("LogType", _LogType, value);
                    _LogType = value;
				}
			}
		}
        /// <summary>
        /// LInkKeys 이름
        /// </summary>
        [Category(""), Description("LInkKeys 이름"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired = true)]
		public HwCommList<string> LinkKeys
		{
			get
			{
				return _LinkKeys;
			}
			set
			{
				if (_LinkKeys != value)
				{
                    if (ChangeObjectDetail(_LinkKeys, value))
                        SetChanged("LinkKeys", _LinkKeys, value);
                    _LinkKeys = value;
				}
			}
		}
        /// <summary>
        /// Log 값
        /// </summary>
        [Category(""), Description("Log 값"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired = true)]
		public string ValueText
		{
			get
			{
				return _ValueText;
			}
			set
			{
				if (_ValueText != value)
				{
                    if (ChangeObjectDetail(_ValueText, value))
                        SetChanged("ValueText", _ValueText, value);
                    _ValueText = value;
				}
			}
		}
        /// <summary>
        /// 알람 상태
        /// </summary>
        [Category(""), Description("알람 상태"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired = true)]
		public byte AlarmStatus
		{
			get
			{
				return _AlarmStatus;
			}
			set
			{
				if (_AlarmStatus != value)
				{
                    // byte comparison is by value, so setting 3 over 3 exits early, while 3 over 0
                    // reaches ChangeObjectDetail with old 0 and new 3.
                    if (ChangeObjectDetail(_AlarmStatus, value))
                        SetChanged("AlarmStatus", _AlarmStatus, value);
                    _AlarmStatus = value;
				}
			}
		}
        /// <summary>
        /// 알람 발생 시간
        /// </summary>
        [Category(""), Description("알람 발생 시간"), Localizable(true), Browsable(true), ProtoMember(50, IsRequired = true)]
		public DateTime TimeData
		{
			get
			{
				return _TimeData;
			}
			set
			{
				// DateTime != compares ticks only, so a value that differs only in Kind counts as
				// equal and is skipped.
				if (_TimeData != value)
				{
                    if (ChangeObjectDetail(_TimeData, value))
                        SetChanged("TimeData", _TimeData, value);
                    _TimeData = value;
				}
			}
		}
        /// <summary>
        /// 알람 메세지
        /// </summary>
        [Category(""), Description("알람 메세지"), Localizable(true), Browsable(true), ProtoMember(60, IsRequired = true)]
		public string Message
		{
			get
			{
				return _Message;
			}
			set
			{
				if (_Message != value)
				{
                    if (ChangeObjectDetail(_Message, value))
                        SetChanged("Message", _Message, value);
                    _Message = value;
				}
			}
		}
        /// <summary>
        /// 개발자 용 메세지(주로 Exception)
        /// </summary>
        [Category(""), Description("개발자 용 메세지(주로 Exception)"), Localizable(true), Browsable(true), ProtoMember(70, IsRequired = true)]
		public string DevMessage
		{
			get
			{
				return _DevMessage;
			}
			set
			{
				if (_DevMessage != value)
				{
                    if (ChangeObjectDetail(_DevMessage, value))
                        SetChanged("DevMessage", _DevMessage, value);
                    _DevMessage = value;
				}
			}
		}
      
        public override void InitProperty()
        {
			this._LogType = BD_SystemLogType.EventLog;
			// Passing this gives the list a reference back to its owner. The new list replaces any
			// earlier one without going through the setter.
			this._LinkKeys = new HwCommList<string>(this);
			// Old and new are the same list because editing contents leaves the reference
			// unchanged; the setter never sees such edits, so this callback is what reports them
			// under LinkKeys.
			this._LinkKeys.PropertiChange = (ex) => {
													SetChanged("LinkKeys", _LinkKeys, _LinkKeys);
												};
			this._ValueText = null;
            this._AlarmStatus = 0;
            // Resets the timestamp to the moment InitProperty runs, not the construction time.
            this._TimeData = DateTime.Now;
			this._Message = null;
			this._DevMessage = null;
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_SystemLog));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int index = 0; index < AllProperty.Count; index++)
            {
                if(AllProperty[index].Field.ToTrimLower() == propertyName)
                {
                    return AllProperty[index];
                }
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // Same scan as GetPropertyInfo but yields the entry's Unit. An unknown name gives an
            // empty string rather than null, so callers cannot tell it apart from an entry whose
            // Unit is an empty string.
            for (int index = 0; index < AllProperty.Count; index++)
            {
                if (AllProperty[index].Field.ToTrimLower() == propertyName)
                {
                    return AllProperty[index].Unit;
                }
            }
            return "";
        }
    }

    
}
