/*
 * Holds simulation settings: a plant key, a DataGenerator number, a DataDateType selection, start
 * and end times, a SimulationStatus and a speed value, each under a protobuf-net tag from 10 to
 * 80. Setters skip equal values; otherwise they pass old and new to ChangeObjectDetail and
 * SetChanged before storing. InitProperty rebuilds the defaults, including fresh DateTime.Now
 * values, and then calls ClearChanged. MakeProperty loads AllProperty, which GetPropertyInfo and
 * GetPropertyUnit scan by name.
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
    /// Tag 20 is not used. protobuf-net matches fields by these numbers, so keep them unchanged
    /// when editing to stay compatible with stored data.
    /// </summary>
    [Serializable, ProtoContract]
    public class SimulationSetting:HwCommStruct
    {
        private string _PlantKey = null;
        private int _DataGenerator = 0;
        private DataDateType _DataDateSelect = DataDateType.GeneratedTime;
        /// <summary>
        /// Start and end each read the clock separately, so on a fresh object DataEnd can be a few
        /// ticks later than DataStart rather than equal. No code here keeps DataStart at or before
        /// DataEnd.
        /// </summary>
        private DateTime _DataStart = DateTime.Now;
        private DateTime _DataEnd = DateTime.Now;
        private SimulationStatus _Status = SimulationStatus.NotStarted;
        /// <summary>
        /// Speed starts at 0 and Status at NotStarted, and InitProperty returns them to those
        /// values.
        /// </summary>
        private double _Speed = 0;

        public SimulationSetting()
        {
			
			// 구조체 ID, 전체에서 고유해야 함.
			this.StructID = 360;     
            this.ProductID = "iasm";
            this.StructVariable = "SimulationSetting";
            this.StructName = "시물레이션 설정";
            this.StructDescription = "시물레이션 설정 정보를 담은 클래스입니다. 시작 시간과 데이터 첫시간을 기준으로 실제와 같은 시간으로 시물레이션 진행.";
            this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			this.TableName = "";
			this.UseHistory = false;
        }
        
        /// <summary>
        /// 발전소 구분 키
        /// </summary>
        [Category(""), Description("발전소 구분 키"), Localizable(true), Browsable(true), ProtoMember(10, IsRequired = true)]
		public string PlantKey
		{
			get
			{
				return _PlantKey;
			}
			set
			{
				if (_PlantKey != value)
				{
                    if (ChangeObjectDetail(_PlantKey, value))
                        SetChanged("PlantKey", _PlantKey, value);
                    _PlantKey = value;
				}
			}
		}
        /// <summary>
        /// 0=실 데이터,1~=시물레이션 데이터
        /// </summary>
        [Category(""), Description("0=실 데이터,1~=시물레이션 데이터"), Localizable(true), Browsable(true), ProtoMember(30, IsRequired = true)]
		public int DataGenerator
		{
			get
			{
				return _DataGenerator;
			}
			set
			{
				if (_DataGenerator != value)
				{
                    if (ChangeObjectDetail(_DataGenerator, value))
                        SetChanged("DataGenerator", _DataGenerator, value);
                    _DataGenerator = value;
				}
			}
		}
        /// <summary>
        /// DataDateType Enum 사용
        /// </summary>
        [Category(""), Description("DataDateType Enum 사용"), Localizable(true), Browsable(true), ProtoMember(40, IsRequired = true)]
		public DataDateType DataDateSelect
		{
			get
			{
				return _DataDateSelect;
			}
			set
			{
				if (_DataDateSelect != value)
				{
                    if (ChangeObjectDetail(_DataDateSelect, value))
                        SetChanged("DataDateSelect", _DataDateSelect, value);
                    _DataDateSelect = value;
				}
			}
		}
        /// <summary>
        /// 데이터 기준일자별 시작일자
        /// </summary>
        [Category(""), Description("데이터 기준일자별 시작일자"), Localizable(true), Browsable(true), ProtoMember(50, IsRequired = true)]
		public DateTime DataStart
		{
			get
			{
				return _DataStart;
			}
			set
			{
				// DateTime equality compares ticks only, so two times with the same ticks but
				// different Kind are treated as equal and the assignment is skipped.
				if (_DataStart != value)
				{
                    if (ChangeObjectDetail(_DataStart, value))
                        SetChanged("DataStart", _DataStart, value);
                    _DataStart = value;
				}
			}
		}
        /// <summary>
        /// 데이터 기준일자별  종료일자
        /// </summary>
        [Category(""), Description("데이터 기준일자별  종료일자"), Localizable(true), Browsable(true), ProtoMember(60, IsRequired = true)]
		public DateTime DataEnd
		{
			get
			{
				return _DataEnd;
			}
			set
			{
				if (_DataEnd != value)
				{
                    if (ChangeObjectDetail(_DataEnd, value))
                        SetChanged("DataEnd", _DataEnd, value);
                    _DataEnd = value;
				}
			}
		}
        /// <summary>
        /// SimulationStatus Enum 사용
        /// </summary>
        [Category(""), Description("SimulationStatus Enum 사용"), Localizable(true), Browsable(true), ProtoMember(70, IsRequired = true)]
		public SimulationStatus Status
		{
			get
			{
				return _Status;
			}
			set
			{
				if (_Status != value)
				{
                    if (ChangeObjectDetail(_Status, value))
                        SetChanged("Status", _Status, value);
                    _Status = value;
				}
			}
		}
        /// <summary>
        /// 진행 속도 표시
        /// </summary>
        [Category(""), Description("진행 속도 표시"), Localizable(true), Browsable(true), ProtoMember(80, IsRequired = true)]
		public double Speed
		{
			get
			{
				return _Speed;
			}
			set
			{
				// double != uses IEEE comparison. NaN never equals itself, so assigning NaN over
				// NaN still reaches ChangeObjectDetail, while 0.0 and -0.0 count as equal and are
				// skipped.
				if (_Speed != value)
				{
                    if (ChangeObjectDetail(_Speed, value))
                        SetChanged("Speed", _Speed, value);
                    _Speed = value;
				}
			}
		}
      
        public override void InitProperty()
        {
			this._PlantKey = null;
            this._DataGenerator = 0;
            this._DataDateSelect = DataDateType.GeneratedTime;
			// Both times are read again here, so a reset object holds the time of the InitProperty
			// call rather than the construction time.
			this._DataStart = DateTime.Now;
			this._DataEnd = DateTime.Now;
			this._Status = SimulationStatus.NotStarted;
			this._Speed = 0;
            // Called after all resets, which assign fields directly and so call no setter.
            ClearChanged();
        }
		protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(SimulationSetting));                        
        }
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // The first entry whose Field matches after ToTrimLower wins; null when none matches.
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
            // Falls back to an empty string, so a missing property and an entry with an empty Unit
            // look the same to callers.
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
