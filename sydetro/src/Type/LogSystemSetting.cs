/*
 * Holds per-system log settings: a root key, two bool flags (SeprateLogType and SaveLocalDisk), a
 * store ID, and two TableNameSetting objects (GroupTable and OneTable), under protobuf tags 10 to
 * 70. Properties use the shared compare, record, assign setter. InitProperty returns every field
 * to false or null and calls ClearChanged. MakeProperty loads AllProperty for the GetPropertyInfo
 * and GetPropertyUnit lookups.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Sockets;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Tag 40 is unused, between SaveLocalDisk at 30 and StoreID at 50. protobuf-net identifies
    /// fields by these numbers, so renumbering or reusing a tag breaks reading previously
    /// serialized settings.
    /// </summary>
    [Serializable, ProtoContract]
    public class LogSystemSetting:HwCommStruct
    {
        private string _RootKey = null;
        /// <summary>
        /// Both flags default to false and, with IsRequired set, are still written to the stream
        /// when false.
        /// </summary>
        private bool _SeprateLogType = false;
        private bool _SaveLocalDisk = false;
        private string _StoreID = null;
        /// <summary>
        /// The two table settings start null, so code reading GroupTable or OneTable must handle
        /// null until something assigns one.
        /// </summary>
        private TableNameSetting _GroupTable = null;
        private TableNameSetting _OneTable = null;

        public LogSystemSetting()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 364;     
            this.ProductID = "iasm";
            this.StructVariable = "LogSystemSetting";
            this.StructName = "로그 시스템 설정";
            this.StructDescription = "각 시스템별 로그 동작 설정 구조체입니다.";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
        }
        
        /// <summary>
        /// 최상위 키
        /// </summary>
        [Category(""), Description("최상위 키"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired = true)]
		public string RootKey
		{
			get
			{
				return _RootKey;
			}
			set
			{
				if (_RootKey != value)
				{
                    if (ChangeObjectDetail(_RootKey, value))
                        SetChanged("RootKey", _RootKey, value);
                    _RootKey = value;
				}
			}
		}
        /// <summary>
        /// 로그를 구분별로 분리하여 관리 할지 여부
        /// </summary>
        [Category(""), Description("로그를 구분별로 분리하여 관리 할지 여부"), Localizable(true), Browsable(true), ProtoMember(20, IsRequired = true)]
		public bool SeprateLogType
		{
			get
			{
				return _SeprateLogType;
			}
			set
			{
				// bool compares by value, so the setter only reaches ChangeObjectDetail on a real
				// flip, false to true or true to false.
				if (_SeprateLogType != value)
				{
                    if (ChangeObjectDetail(_SeprateLogType, value))
                        SetChanged("SeprateLogType", _SeprateLogType, value);
                    _SeprateLogType = value;
				}
			}
		}
        /// <summary>
        /// 로그 파일 저장을 할지 여부
        /// </summary>
        [Category(""), Description("로그 파일 저장을 할지 여부"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired = true)]
		public bool SaveLocalDisk
		{
			get
			{
				return _SaveLocalDisk;
			}
			set
			{
				if (_SaveLocalDisk != value)
				{
                    if (ChangeObjectDetail(_SaveLocalDisk, value))
                        SetChanged("SaveLocalDisk", _SaveLocalDisk, value);
                    _SaveLocalDisk = value;
				}
			}
		}
        /// <summary>
        /// 저장에 필요한 ID
        /// </summary>
        [Category(""), Description("저장에 필요한 ID"), Localizable(true), Browsable(true), ProtoMember(50, IsRequired = true)]
		public string StoreID
		{
			get
			{
				return _StoreID;
			}
			set
			{
				if (_StoreID != value)
				{
                    if (ChangeObjectDetail(_StoreID, value))
                        SetChanged("StoreID", _StoreID, value);
                    _StoreID = value;
				}
			}
		}
        /// <summary>
        /// Class TableNameSetting 변수 사용
        /// </summary>
        [Category(""), Description("Class TableNameSetting 변수 사용"), Localizable(true), Browsable(true), ProtoMember(60, IsRequired = true)]
		public TableNameSetting GroupTable
		{
			get
			{
				return _GroupTable;
			}
			set
			{
				// Reference comparison unless TableNameSetting defines its own !=. Editing the
				// properties of the current object does not pass through here.
				if (_GroupTable != value)
				{
                    if (ChangeObjectDetail(_GroupTable, value))
                        SetChanged("GroupTable", _GroupTable, value);
                    _GroupTable = value;
				}
			}
		}
        /// <summary>
        /// 한개의 테이블 설정
        /// </summary>
        [Category(""), Description("한개의 테이블 설정"), Localizable(true), Browsable(true), ProtoMember(70, IsRequired = true)]
		public TableNameSetting OneTable
		{
			get
			{
				return _OneTable;
			}
			set
			{
				if (_OneTable != value)
				{
                    if (ChangeObjectDetail(_OneTable, value))
                        SetChanged("OneTable", _OneTable, value);
                    _OneTable = value;
				}
			}
		}
      
        /// <summary>
        /// Every field is reset directly to its declared default without the setters, so this reset
        /// records nothing through SetChanged.
        /// </summary>
        public override void InitProperty()
        {
			this._RootKey = null;
            this._SeprateLogType = false;
            this._SaveLocalDisk = false;
			this._StoreID = null;
			this._GroupTable = null;
			this._OneTable = null;
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(LogSystemSetting));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // The first match after ToTrimLower on both sides is returned; null means no field of
            // that name.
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
            // Same lookup but returns Unit, falling back to an empty string.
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
