/*
 * Holds one entry of a list-type value: a key, a display title and an int value. Its
 * StructDescription ties this to PointData that picks one of several options. Properties use the
 * shared change-tracking setter, InitProperty resets the fields to null or 0 before ClearChanged,
 * and the lookups scan AllProperty built for EnumSetting.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
	[Serializable]
	[ProtoContract]
	public class EnumSetting : HwCommStruct
	{
		public EnumSetting()
		:base()
		{
			StructID = 30;
			ProductID = "iasm";
			StructVariable = "EnumSetting";
			StructName = "목록형 데이터 정보";
			StructDescription = "PointData가 Enum중 한개를 선택 가능한 항목일경우 목록정보를 가질 수 있게 설정하는 클래스.";
			Version = 1;
			UseDBAutomation = (HwDBAutomation.KeyPropertyDB);
			TableName = "";
			UseHistory = false;
		}
		string _EnumKey = null;
		/// <summary>
		/// StructID 30 and the ProtoMember tags 10 to 30 identify this type and its fields.
		/// Changing a tag would stop previously serialized entries from mapping back to the same
		/// property.
		/// </summary>
		[Category("")]
		[Description("영문테스트 설명입니다")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public string EnumKey
		{
			get { return _EnumKey; }
			set 
			{
				if(_EnumKey != value)
				{
					if(ChangeObjectDetail(_EnumKey, value))
						SetChanged("EnumKey", _EnumKey, value);
					_EnumKey = value; 
				}
			}
		}

		string _EnumTitle = null;
		[Category("")]
		[Description("Enum 표시명칭")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public string EnumTitle
		{
			get { return _EnumTitle; }
			set 
			{
				if(_EnumTitle != value)
				{
					if(ChangeObjectDetail(_EnumTitle, value))
						SetChanged("EnumTitle", _EnumTitle, value);
					_EnumTitle = value; 
				}
			}
		}

		int _EnumValue = 0;
		[Category("")]
		[Description("Enum 값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public int EnumValue
		{
			get { return _EnumValue; }
			set 
			{
				// Because EnumValue defaults to 0, assigning 0 to a fresh instance is ignored and
				// makes no SetChanged call.
				if(_EnumValue != value)
				{
					if(ChangeObjectDetail(_EnumValue, value))
						SetChanged("EnumValue", _EnumValue, value);
					_EnumValue = value; 
				}
			}
		}

		public override void InitProperty()
		{
			_EnumKey = null;
			_EnumTitle = null;
			_EnumValue = 0;
			ClearChanged();
		}
		
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(EnumSetting));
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

		/// <summary>
		/// Returns the Unit of the first entry whose Field matches after ToTrimLower, or an empty
		/// string when none does.
		/// </summary>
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
