/*
 * Holds optional lower and upper limits. UseMinMax picks whether none, both, only the minimum or
 * only the maximum apply, and MinSetting and MaxSetting carry the values. Setters record changes
 * through ChangeObjectDetail and SetChanged before storing. InitProperty restores NoMinMax and
 * zero limits directly, then calls ClearChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
	[Serializable]
	[ProtoContract]
	public class MinMaxSetting : HwCommStruct
	{
		public MinMaxSetting()
		:base()
		{
			StructID = 20;
			ProductID = "iasm";
			StructVariable = "MinMaxSetting";
			StructName = "최대 최소 설정";
			StructDescription = "최대 최소 설정을 위한 구조체입니다. 없음, 최대최소 모두 있음. 최대또는 최소만있는경우 모두 설정 가능하도록 구성.";
			Version = 1;
			UseDBAutomation = (HwDBAutomation.KeyPropertyDB);
			TableName = "";
			UseHistory = false;
		}

		MinMaxType _UseMinMax = (MinMaxType.NoMinMax);
		/// <summary>
		/// With NoMinMax as the default, both limits are stored as 0.0 even though neither is
		/// selected. A choice that uses only one limit leaves the other limit at whatever value it
		/// holds.
		/// </summary>
		[Category("사용여부")]
		[Description("최대최소없음, 최대최소있음, 최소만있음, 최대만있음 중 선택")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public MinMaxType UseMinMax
		{
			get { return _UseMinMax; }
			set 
			{
				if(_UseMinMax != value)
				{
					if(ChangeObjectDetail(_UseMinMax, value))
						SetChanged("UseMinMax", _UseMinMax, value);
					_UseMinMax = value; 
				}
			}
		}

		double _MinSetting = 0.0;
		[Category("값설정")]
		[Description("최소값  설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public double MinSetting
		{
			get { return _MinSetting; }
			set 
			{
				if(_MinSetting != value)
				{
					if(ChangeObjectDetail(_MinSetting, value))
						SetChanged("MinSetting", _MinSetting, value);
					_MinSetting = value; 
				}
			}
		}

		double _MaxSetting = 0.0;
		/// <summary>
		/// The setters accept a MaxSetting below MinSetting; nothing in this class compares the
		/// two.
		/// </summary>
		[Category("값설정")]
		[Description("최대값 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public double MaxSetting
		{
			get { return _MaxSetting; }
			set 
			{
				if(_MaxSetting != value)
				{
					if(ChangeObjectDetail(_MaxSetting, value))
						SetChanged("MaxSetting", _MaxSetting, value);
					_MaxSetting = value; 
				}
			}
		}

		/// <summary>
		/// Resets the three fields without their setters, so the reset makes no SetChanged calls
		/// before ClearChanged.
		/// </summary>
		public override void InitProperty()
		{
			_UseMinMax = (MinMaxType.NoMinMax);
			_MinSetting = 0.0;
			_MaxSetting = 0.0;
			ClearChanged();
		}
		
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(MinMaxSetting));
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
			// Returns the Unit of the first AllProperty entry whose Field matches after
			// ToTrimLower, or an empty string when none does.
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
