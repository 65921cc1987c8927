/*
 * Holds the system logging settings: an on/off flag, a buffer size count that defaults to 20, a
 * backup location, an auto-backup flag, a run device and a list of integer items to log. The
 * setters share the pattern of comparing, asking ChangeObjectDetail, calling SetChanged and then
 * storing. InitProperty is the only code here that creates LoggingList; it hooks the list's
 * PropertiChange so that edits inside the list are reported as a LoggingList change, and then
 * clears the change state.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class SystemLogSetting : sydetro.Type.HwCommStruct
    {
        private bool _UseSystemLogging = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public bool UseSystemLogging
        {
            get { return _UseSystemLogging; }
            set
            {
                if (_UseSystemLogging != value)
                {
                    if (ChangeObjectDetail(_UseSystemLogging, value)) SetChanged("UseSystemLogging", _UseSystemLogging, value);
                    _UseSystemLogging = value;
                }
            }
        }

        /// <summary>
        /// Starts at 20 both here and in InitProperty; the setter has no range check, so 0 or a
        /// negative number is stored as given.
        /// </summary>
        private int _SRAMCounter = 20;
        [Category("")]
        [Description("시스템 로깅의 버퍼 크기(작업영역) 설정  (상세설명 참고)")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public int SRAMCounter
        {
            get { return _SRAMCounter; }
            set
            {
                if (_SRAMCounter != value)
                {
                    if (ChangeObjectDetail(_SRAMCounter, value)) SetChanged("SRAMCounter", _SRAMCounter, value);
                    _SRAMCounter = value;
                }
            }
        }

        /// <summary>
        /// Starts as SaveDeviceType.None, and InitProperty sets it back to None.
        /// </summary>
        private SaveDeviceType _BackupLocation = SaveDeviceType.None;
        [Category("")]
        [Description("1:사용안함, 2:USB이동디스크, 3:SD카드, 4:CF카드, 5:내부메모리, 6:FTP")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public SaveDeviceType BackupLocation
        {
            get { return _BackupLocation; }
            set
            {
                if (_BackupLocation != value)
                {
                    if (ChangeObjectDetail(_BackupLocation, value)) SetChanged("BackupLocation", _BackupLocation, value);
                    _BackupLocation = value;
                }
            }
        }

        private bool _UseAutoBackup = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public bool UseAutoBackup
        {
            get { return _UseAutoBackup; }
            set
            {
                if (_UseAutoBackup != value)
                {
                    if (ChangeObjectDetail(_UseAutoBackup, value)) SetChanged("UseAutoBackup", _UseAutoBackup, value);
                    _UseAutoBackup = value;
                }
            }
        }

        private AddressData _BackUpRunDevice = null;
        [Category("")]
        [Description("[비트 디바이스]")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public AddressData BackUpRunDevice
        {
            get { return _BackUpRunDevice; }
            set
            {
                if (_BackUpRunDevice != value)
                {
                    if (ChangeObjectDetail(_BackUpRunDevice, value)) SetChanged("BackUpRunDevice", _BackUpRunDevice, value);
                    _BackUpRunDevice = value;
                }
            }
        }

        /// <summary>
        /// Null until InitProperty runs; a list assigned through the setter is stored as given,
        /// without the PropertiChange hook that InitProperty attaches.
        /// </summary>
        private sydetro.Type.HwCommList<int> _LoggingList = null;
        [Category("")]
        [Description("시스템 로깅 할 항목들 (배열)")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public sydetro.Type.HwCommList<int> LoggingList
        {
            get { return _LoggingList; }
            set
            {
                if (_LoggingList != value)
                {
                    if (ChangeObjectDetail(_LoggingList, value)) SetChanged("LoggingList", _LoggingList, value);
                    _LoggingList = value;
                }
            }
        }

        /// <summary>
        /// StructID 43074; the constructor creates no LoggingList, so the list stays null here
        /// until InitProperty creates it.
        /// </summary>
        public SystemLogSetting()
        {
            StructID = 43074;    // 구조체 ID 등록
            ProductID = "SmartDesigner";    // 모듈명 등록
            StructVariable = "SystemLogSetting";
            StructName = "ProjectData - [공통설정] -[시스템 로깅]";
            StructDescription = "";
            Version = 1;    // 버전 초기화
			UseDBAutomation = (sydetro.Type.HwDBAutomation)2;
			TableName = "";
                UseHistory = false;   // 변경이력 사용안함(false)

        }
       

        public override void InitProperty()
        {
            _UseSystemLogging = false;
            _SRAMCounter = 20;
            _BackupLocation = SaveDeviceType.None;
            _UseAutoBackup = false;
            _BackUpRunDevice = null;
            // Passes this object to the list's constructor, so each new list is built with the
            // struct that owns it.
            _LoggingList = new sydetro.Type.HwCommList<int>(this);
            // The handler passes the same list as both old and new value, because the list object
            // stays the same and only its contents change; the lambda reads _LoggingList when it
            // fires, so it reports whatever list the field holds at that time.
            _LoggingList.PropertiChange = (ex) => { SetChanged("LoggingList", _LoggingList, _LoggingList); };
            // Runs last, so the reset ends with the change state cleared after the new list and
            // its hook are in place.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemLogSetting));
        }


    }

}
