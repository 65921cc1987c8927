/*
 * Holds a set of counters and time points (a sync number, latest, minimum and maximum time info,
 * and hour, day, total and alarm counts) as a protobuf-serializable object built on HwCommStruct.
 * Each property setter ignores a value equal to the current one. Otherwise it may report the old
 * and new value to the base class's change tracking, then stores the new value. InitProperty
 * resets everything and clears that tracking. MakeProperty fills AllProperty, which the two lookup
 * methods scan by field name.
 */
using System;
using System.Windows.Forms;

using ProtoBuf;
using System.ComponentModel;


namespace sydetro.Type
{
	[ Serializable]
	[ ProtoContract]
	public class tmp_KeyStaticInfo : HwCommStruct
	{
		public tmp_KeyStaticInfo()
		{
			// Identity and storage settings are fixed per type here, so every new instance carries
			// the same StructID, ProductID and version.
			StructID = 2320;
			ProductID = "iasm";
			StructVariable = "tmp_KeyStaticInfo";
			StructName = "데이터 개수에 대한 클래스";
			StructDescription = "";
			Version = 1;

			UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			TableName = "";
			UseHistory = false;
		}
		ulong	_SyncNo = 0;
		[ Category("")]
		[ Description("마지막 발생된 Sync 번호")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(10, IsRequired = true)]
		public ulong SyncNo
		{
			get { return _SyncNo; } 
			// SetChanged runs only when ChangeObjectDetail returns true, but the backing field is
			// updated either way once the values differ.
			set { if ( _SyncNo != value)
				   {
					   if (ChangeObjectDetail((object)_SyncNo, (object)value)) SetChanged("SyncNo", (object)_SyncNo, (object)value);						   
                       _SyncNo = value;
				   }
				}
		}
		DataTimeInfo	_DataTime = null;
		[ Category("")]
		[ Description("마지막 발생된 데이터의 시간정보")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(20, IsRequired = true)]
		public DataTimeInfo DataTime
		{
			get { return _DataTime; } 
			// The casts to object force reference comparison, so assigning a different
			// DataTimeInfo instance with identical contents still counts as a change.
			set { if ( (object)_DataTime != (object)value)
				   {
					   if (ChangeObjectDetail((object)_DataTime, (object)value)) SetChanged("DataTime", (object)_DataTime, (object)value);						   
                       _DataTime = value;
				   }
				}
		}
		DataTimeInfo	_MinTime = null;
		/// <summary>
		/// The protobuf tag numbers (10, 20, 21, 22, 30, 40, 50, 60) identify fields on the wire,
		/// so changing one makes previously serialized data unreadable into this property.
		/// </summary>
		[ Category("")]
		[ Description("")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(21, IsRequired = true)]
		public DataTimeInfo MinTime
		{
			get { return _MinTime; } 
			set { if ( (object)_MinTime != (object)value)
				   {
					   if (ChangeObjectDetail((object)_MinTime, (object)value)) SetChanged("MinTime", (object)_MinTime, (object)value);						   
                       _MinTime = value;
				   }
				}
		}
		DataTimeInfo	_MaxTime = null;
		[ Category("")]
		[ Description("")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(22, IsRequired = true)]
		public DataTimeInfo MaxTime
		{
			get { return _MaxTime; } 
			set { if ( (object)_MaxTime != (object)value)
				   {
					   if (ChangeObjectDetail((object)_MaxTime, (object)value)) SetChanged("MaxTime", (object)_MaxTime, (object)value);						   
                       _MaxTime = value;
				   }
				}
		}
		uint	_HourCount = 0;
		[ Category("")]
		[ Description("")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(30, IsRequired = true)]
		public uint HourCount
		{
			get { return _HourCount; } 
			set { if ( _HourCount != value)
				   {
					   if (ChangeObjectDetail((object)_HourCount, (object)value)) SetChanged("HourCount", (object)_HourCount, (object)value);						   
                       _HourCount = value;
				   }
				}
		}
		uint	_DayCount = 0;
		[ Category("")]
		[ Description("")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(40, IsRequired = true)]
		public uint DayCount
		{
			get { return _DayCount; } 
			set { if ( _DayCount != value)
				   {
					   if (ChangeObjectDetail((object)_DayCount, (object)value)) SetChanged("DayCount", (object)_DayCount, (object)value);						   
                       _DayCount = value;
				   }
				}
		}
		ulong	_TotalCount = 0;
		[ Category("")]
		[ Description("현재 버전 전체에 대한 통계")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(50, IsRequired = true)]
		public ulong TotalCount
		{
			get { return _TotalCount; } 
			set { if ( _TotalCount != value)
				   {
					   if (ChangeObjectDetail((object)_TotalCount, (object)value)) SetChanged("TotalCount", (object)_TotalCount, (object)value);						   
                       _TotalCount = value;
				   }
				}
		}
		ulong	_AlarmCount = 0;
		[ Category("")]
		[ Description("전체 데이터 대비 알람 발생율 계산 가능")]
		[ Localizable(true)]
		[ Browsable(true)]
		[ ProtoMember(60, IsRequired = true)]
		public ulong AlarmCount
		{
			get { return _AlarmCount; } 
			set { if ( _AlarmCount != value)
				   {
					   if (ChangeObjectDetail((object)_AlarmCount, (object)value)) SetChanged("AlarmCount", (object)_AlarmCount, (object)value);						   
                       _AlarmCount = value;
				   }
				}
		}

		/// <summary>
		/// Writes the backing fields directly rather than through the setters, so no change records
		/// are produced, and then ClearChanged discards any already recorded.
		/// </summary>
		public override void InitProperty()
		{
			_SyncNo = 0;
			_DataTime = null;
			_MinTime = null;
			_MaxTime = null;
			_HourCount = 0;
			_DayCount = 0;
			_TotalCount = 0;
			_AlarmCount = 0;
			ClearChanged();
		}

		protected override void MakeProperty()
		{
			// Property metadata comes from this class's own type, so AllProperty lists the members
			// declared here.
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(tmp_KeyStaticInfo));
		}

		/// <summary>
		/// Matching trims and lowercases both sides, so " SyncNo" finds the SyncNo entry. The first
		/// match is returned, and null means no field of that name exists.
		/// </summary>
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
			propertyName = propertyName.ToTrimLower();
			for(int i=0; i<AllProperty.Count; i++)
			{
				if ( AllProperty[i].Field.ToTrimLower() == propertyName)
					return AllProperty[i];
			}
			return null;			
		}

		/// <summary>
		/// Uses the same name matching as GetPropertyInfo but returns an empty string, not null,
		/// when nothing matches.
		/// </summary>
		public string GetPropertyUnit(string propertyName)
		{
			propertyName = propertyName.ToTrimLower();
			for(int i=0; i<AllProperty.Count; i++)
			{
				if ( AllProperty[i].Field.ToTrimLower() == propertyName)
					return AllProperty[i].Unit;
			}
			return "";			
		}
	}
}
