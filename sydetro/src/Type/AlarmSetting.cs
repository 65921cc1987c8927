/*
 * Stores one alarm configuration as an HwCommStruct that both [Serializable] and protobuf-net can
 * serialize: the alarm kind in UseAlarm, four range bounds, two digital thresholds and an optional
 * nested ScriptSetting. Each setter ignores an equal value. Otherwise it asks ChangeObjectDetail
 * whether to report the change, passes the old and new value to SetChanged, and only then stores
 * the value. InitProperty restores the defaults by writing the fields directly and then calls
 * ClearChanged. The two lookup methods scan AllProperty, which MakeProperty builds from
 * SystemCOMMCODEINFO for this type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
	[Serializable]
	[ProtoContract]
	public class AlarmSetting : HwCommStruct
	{
		public AlarmSetting()
		:base()
		{
			StructID = 10;
			ProductID = "iasm";
			StructVariable = "AlarmSetting";
			StructName = "알람 설정 정보";
			StructDescription = "알람 사용 여부와 알람 판단 종류에 대해 설정합니다.";
			Version = 1;
			UseDBAutomation = (HwDBAutomation.KeyPropertyDB);
			TableName = "";
			UseHistory = false;
		}

		AlarmSettingType _UseAlarm = (AlarmSettingType.NoSetting);
		/// <summary>
		/// IsRequired makes protobuf-net write the value even when it equals the default, so
		/// NoSetting and 0.0 bounds are still serialized. Tags 110 to 170 must stay unchanged for
		/// stored data to read back into the same properties.
		/// </summary>
		[Category("사용여부")]
		[Description("알람 설정 (범위형, Bit형)")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(110, IsRequired = true)]
		public AlarmSettingType UseAlarm
		{
			get { return _UseAlarm; }
			set 
			{
				if(_UseAlarm != value)
				{
					// SetChanged receives _UseAlarm before the assignment below overwrites it;
					// storing first would report the new value as the old one too.
					if(ChangeObjectDetail(_UseAlarm, value))
						SetChanged("UseAlarm", _UseAlarm, value);
					_UseAlarm = value; 
				}
			}
		}

		double _AlarmArea_LL = 0.0;
		/// <summary>
		/// Per the Description texts the bounds are meant as LL &lt; LO &lt; HI &lt; HH. With LL
		/// 10, LO 20, HI 80 and HH 90, a reading of 5 is Danger, 15 Warning, 50 normal and 95
		/// Danger. The setters store each bound on its own and do not compare it with the others.
		/// </summary>
		[Category("알람범위")]
		[Description("하하한 (  LL 보다 작으면 Denger, LL보다크고 LO보다 작으면 Warning )")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(120, IsRequired = true)]
		public double AlarmArea_LL
		{
			get { return _AlarmArea_LL; }
			set 
			{
				if(_AlarmArea_LL != value)
				{
					if(ChangeObjectDetail(_AlarmArea_LL, value))
						SetChanged("AlarmArea_LL", _AlarmArea_LL, value);
					_AlarmArea_LL = value; 
				}
			}
		}

		double _AlarmArea_LO = 0.0;
		[Category("알람범위")]
		[Description("하한값 ( LO보다 작으면 Warning,  LO보다크고 Hi보다 작으면 정상 )")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(130, IsRequired = true)]
		public double AlarmArea_LO
		{
			get { return _AlarmArea_LO; }
			set 
			{
				if(_AlarmArea_LO != value)
				{
					if(ChangeObjectDetail(_AlarmArea_LO, value))
						SetChanged("AlarmArea_LO", _AlarmArea_LO, value);
					_AlarmArea_LO = value; 
				}
			}
		}

		double _AlarmArea_HI = 0.0;
		[Category("알람범위")]
		[Description("상한값 ( HI보다 작으면 정상,  HI보다크고 HH보다 작으면 Warning )")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(140, IsRequired = true)]
		public double AlarmArea_HI
		{
			get { return _AlarmArea_HI; }
			set 
			{
				if(_AlarmArea_HI != value)
				{
					if(ChangeObjectDetail(_AlarmArea_HI, value))
						SetChanged("AlarmArea_HI", _AlarmArea_HI, value);
					_AlarmArea_HI = value; 
				}
			}
		}

		double _AlarmArea_HH = 0.0;
		[Category("알람범위")]
		[Description("상상한 ( HH보다 작으면 Warning, HH보더 크면 Danger )")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(150, IsRequired = true)]
		public double AlarmArea_HH
		{
			get { return _AlarmArea_HH; }
			set 
			{
				if(_AlarmArea_HH != value)
				{
					if(ChangeObjectDetail(_AlarmArea_HH, value))
						SetChanged("AlarmArea_HH", _AlarmArea_HH, value);
					_AlarmArea_HH = value; 
				}
			}
		}

		double _AlarmDigital_Warning = 0.0;
		[Category("알람상수")]
		[Description("Warning을 결정하는 기준값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(160, IsRequired = true)]
		public double AlarmDigital_Warning
		{
			get { return _AlarmDigital_Warning; }
			set 
			{
				if(_AlarmDigital_Warning != value)
				{
					if(ChangeObjectDetail(_AlarmDigital_Warning, value))
						SetChanged("AlarmDigital_Warning", _AlarmDigital_Warning, value);
					_AlarmDigital_Warning = value; 
				}
			}
		}

		double _AlarmDigital_Alarm = 0.0;
		[Category("알람상수")]
		[Description("Alarm을 결정하는 기준값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(170, IsRequired = true)]
		public double AlarmDigital_Alarm
		{
			get { return _AlarmDigital_Alarm; }
			set 
			{
				if(_AlarmDigital_Alarm != value)
				{
					if(ChangeObjectDetail(_AlarmDigital_Alarm, value))
						SetChanged("AlarmDigital_Alarm", _AlarmDigital_Alarm, value);
					_AlarmDigital_Alarm = value; 
				}
			}
		}

		/// <summary>
		/// Script starts as null and InitProperty resets it to null, so code reading it must allow
		/// for a missing ScriptSetting.
		/// </summary>
		ScriptSetting _Script = null;
		[Category("스크립트일때")]
		[Description("알람을 Script 로 판단")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(180, IsRequired = true)]
		public ScriptSetting Script
		{
			get { return _Script; }
			set 
			{
				if(_Script != value)
				{
					if(ChangeObjectDetail(_Script, value))
						SetChanged("Script", _Script, value);
					_Script = value; 
				}
			}
		}

		/// <summary>
		/// Writing the fields instead of the properties keeps the reset from calling SetChanged;
		/// ClearChanged runs only after every field holds its default.
		/// </summary>
		public override void InitProperty()
		{
			_UseAlarm = (AlarmSettingType.NoSetting);
			_AlarmArea_LL = 0.0;
			_AlarmArea_LO = 0.0;
			_AlarmArea_HI = 0.0;
			_AlarmArea_HH = 0.0;
			_AlarmDigital_Warning = 0.0;
			_AlarmDigital_Alarm = 0.0;
			_Script = null;
			ClearChanged();
		}
		
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(AlarmSetting));
		}

		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
			// The argument and each Field both pass through ToTrimLower before comparison. The
			// first match in AllProperty order wins, and null comes back when none matches.
			propertyName = propertyName.ToTrimLower();
			for(int nCnt = 0; nCnt < AllProperty.Count; nCnt++)
			{
				if(AllProperty[nCnt].Field.ToTrimLower() == propertyName)
					return AllProperty[nCnt];
			}
			return null;
		}

		public string GetPropertyUnit(string propertyName)
		{
			// Same scan as GetPropertyInfo, but it yields the entry's Unit, and an empty string
			// rather than null on no match.
			propertyName = propertyName.ToTrimLower();
			for(int nCnt = 0; nCnt < AllProperty.Count; nCnt++)
			{
				if(AllProperty[nCnt].Field.ToTrimLower() == propertyName)
					return AllProperty[nCnt].Unit;
			}
			return "";
		}	
	}
}
