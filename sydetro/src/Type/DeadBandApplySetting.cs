/*
 * Describes when a dead band takes effect: DeadBandApply picks the mode (always, or from a set
 * time per its Description) and TargetDate carries the time. DeadBandSetting uses two of these,
 * for StartTime and EndTime. Setters report a differing value through ChangeObjectDetail and
 * SetChanged before storing it, and InitProperty resets both fields directly before ClearChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
	[Serializable]
	[ProtoContract]
	public class DeadBandApplySetting : HwCommStruct
	{
		public DeadBandApplySetting()
		:base()
		{
			StructID = 60;
			ProductID = "iasm";
			StructVariable = "DeadBandApplySetting";
			StructName = "데드밴드 적용 설정";
			StructDescription = "DeadBand 적용 시점에 대한 설정을 위한 구조체.";
			Version = 1;
			UseDBAutomation = (HwDBAutomation.KeyPropertyDB);
			TableName = "";
			UseHistory = false;
		}

		DeadBandApplyType _DeadBandApply = (DeadBandApplyType.Always);
		[Category("")]
		[Description("DeadBand 적용시점 선택 ( 항상적용, 시작시간설정 )")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public DeadBandApplyType DeadBandApply
		{
			get { return _DeadBandApply; }
			set 
			{
				if(_DeadBandApply != value)
				{
					if(ChangeObjectDetail(_DeadBandApply, value))
						SetChanged("DeadBandApply", _DeadBandApply, value);
					_DeadBandApply = value; 
				}
			}
		}

		/// <summary>
		/// DateTime.Now is read when the instance is built, so the default is the construction
		/// time, not a fixed date. InitProperty reads the clock again, so a later reset yields a
		/// later default.
		/// </summary>
		DateTime _TargetDate = DateTime.Now;
		[Category("")]
		[Description("DeadBand 설정시간 입력합니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public DateTime TargetDate
		{
			get { return _TargetDate; }
			set 
			{
				// DateTime equality compares ticks only, so assigning the same instant with a
				// different Kind is treated as no change.
				if(_TargetDate != value)
				{
					if(ChangeObjectDetail(_TargetDate, value))
						SetChanged("TargetDate", _TargetDate, value);
					_TargetDate = value; 
				}
			}
		}

		public override void InitProperty()
		{
			_DeadBandApply = (DeadBandApplyType.Always);
			_TargetDate = DateTime.Now;
			ClearChanged();
		}
		
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DeadBandApplySetting));
		}

		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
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
