/*
 * Describes one dead band rule. UseDeadBand chooses the kind, DeadBandValue and RelateKey give its
 * reference value and related key, StartTime and EndTime hold optional DeadBandApplySetting
 * objects, and AfterOperator holds an Or or And operator. The nested settings start null and are
 * reset to null, so a default instance carries no start or end setting. Setters record changes
 * through ChangeObjectDetail and SetChanged before storing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
	[Serializable]
	[ProtoContract]
	public class DeadBandSetting : HwCommStruct
	{
		public DeadBandSetting()
		:base()
		{
			StructID = 50;
			ProductID = "iasm";
			StructVariable = "DeadBandSetting";
			StructName = "데드밴드 설정";
			StructDescription = "DeadBand를 설정합니다.";
			Version = 1;
			UseDBAutomation = (HwDBAutomation.KeyPropertyDB);
			TableName = "";
			UseHistory = false;
		}

		/// <summary>
		/// SaveAll is both the initial value and the value InitProperty restores. The Description
		/// lists the other kinds: percent range, absolute value, data count and time.
		/// </summary>
		DeadBandType _UseDeadBand = (DeadBandType.SaveAll);
		[Category("사용여부")]
		[Description("데드밴드 종류 선택 ( 전체저장, %범위, 절대수치, 데이터개수, 시간(초, 분,")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public DeadBandType UseDeadBand
		{
			get { return _UseDeadBand; }
			set 
			{
				if(_UseDeadBand != value)
				{
					if(ChangeObjectDetail(_UseDeadBand, value))
						SetChanged("UseDeadBand", _UseDeadBand, value);
					_UseDeadBand = value; 
				}
			}
		}

		string _RelateKey = null;
		[Category("기준값")]
		[Description("관련된 연관 키 입력")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public string RelateKey
		{
			get { return _RelateKey; }
			set 
			{
				if(_RelateKey != value)
				{
					if(ChangeObjectDetail(_RelateKey, value))
						SetChanged("RelateKey", _RelateKey, value);
					_RelateKey = value; 
				}
			}
		}

		double _DeadBandValue = 0.0;
		[Category("기준값")]
		[Description("데드밴드 기준값 입력")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public double DeadBandValue
		{
			get { return _DeadBandValue; }
			set 
			{
				if(_DeadBandValue != value)
				{
					if(ChangeObjectDetail(_DeadBandValue, value))
						SetChanged("DeadBandValue", _DeadBandValue, value);
					_DeadBandValue = value; 
				}
			}
		}

		DeadBandApplySetting _StartTime = null;
		/// <summary>
		/// StartTime and EndTime are separate DeadBandApplySetting objects; per their Description
		/// an Always mode means no limit. Either may be null, and callers must handle that.
		/// </summary>
		[Category("적용시점")]
		[Description("Always시 제한없음")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public DeadBandApplySetting StartTime
		{
			get { return _StartTime; }
			set 
			{
				if(_StartTime != value)
				{
					// SetChanged is given the previous object before the field is replaced, so the
					// old reference is still available to it.
					if(ChangeObjectDetail(_StartTime, value))
						SetChanged("StartTime", _StartTime, value);
					_StartTime = value; 
				}
			}
		}

		DeadBandApplySetting _EndTime = null;
		[Category("적용시점")]
		[Description("Always시 제한없음")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(50, IsRequired = true)]
		public DeadBandApplySetting EndTime
		{
			get { return _EndTime; }
			set 
			{
				if(_EndTime != value)
				{
					if(ChangeObjectDetail(_EndTime, value))
						SetChanged("EndTime", _EndTime, value);
					_EndTime = value; 
				}
			}
		}

		ConditionOperation _AfterOperator = (ConditionOperation.Or);
		[Category("연산자")]
		[Description("데드밴드 연산자 선택 ( Or, And )")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(60, IsRequired = true)]
		public ConditionOperation AfterOperator
		{
			get { return _AfterOperator; }
			set 
			{
				if(_AfterOperator != value)
				{
					if(ChangeObjectDetail(_AfterOperator, value))
						SetChanged("AfterOperator", _AfterOperator, value);
					_AfterOperator = value; 
				}
			}
		}


		/// <summary>
		/// The fields are reset directly, so the reset itself does not call SetChanged.
		/// ClearChanged runs only after all six fields hold their defaults.
		/// </summary>
		public override void InitProperty()
		{
			_UseDeadBand = (DeadBandType.SaveAll);
			_RelateKey = null;
			_DeadBandValue = 0.0;
			_StartTime = null;
			_EndTime = null;
			_AfterOperator = (ConditionOperation.Or);
			ClearChanged();
		}
		
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DeadBandSetting));
		}

		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
			// Both sides are compared in their ToTrimLower form and the scan stops at the first
			// match. It returns null on no match, while GetPropertyUnit below returns an empty
			// string.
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
