/*
 * Holds one script definition: an ID, a target kind, a title, the script text and its language.
 * Per the ScriptID Description, a set ID marks a global script and an empty one a per-item
 * setting; this class only stores the value. AlarmSetting.Script holds an instance of this type.
 * Setters and InitProperty follow the same change-tracking pattern as the other setting types, and
 * the lookups read AllProperty built for ScriptSetting.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
	[Serializable]
	[ProtoContract]
	public class ScriptSetting : HwCommStruct
	{
		public ScriptSetting()
		:base()
		{
			StructID = 40;
			ProductID = "iasm";
			StructVariable = "ScriptSetting";
			StructName = "스크립트 설정 정보";
			StructDescription = "스크립트를 사용할수 있는 부분에 대한 설정입니다. 스크립트는 루아 스크립트를 사용할 예정입니다.";
			Version = 1;
			UseDBAutomation = (HwDBAutomation.KeyPropertyDB);
			TableName = "";
			UseHistory = false;
		}

		string _ScriptID = null;
		[Category("")]
		[Description("ID가 있으면 Gloal, 없으면 개별 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public string ScriptID
		{
			get { return _ScriptID; }
			set 
			{
				if(_ScriptID != value)
				{
					if(ChangeObjectDetail(_ScriptID, value))
						SetChanged("ScriptID", _ScriptID, value);
					_ScriptID = value; 
				}
			}
		}

		ScriptTargetType _Target = (ScriptTargetType.Alarm);
		/// <summary>
		/// Tag 15 sits between ScriptID (10) and ScriptTitle (20). Tags must stay unique and
		/// unchanged for stored data to deserialize into the right fields.
		/// </summary>
		[Category("")]
		[Description("표시 구분용으로 사용.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(15, IsRequired = true)]
		public ScriptTargetType Target
		{
			get { return _Target; }
			set 
			{
				if(_Target != value)
				{
					if(ChangeObjectDetail(_Target, value))
						SetChanged("Target", _Target, value);
					_Target = value; 
				}
			}
		}

		string _ScriptTitle = null;
		[Category("")]
		[Description("스크립트 구분하는 이릅")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public string ScriptTitle
		{
			get { return _ScriptTitle; }
			set 
			{
				if(_ScriptTitle != value)
				{
					if(ChangeObjectDetail(_ScriptTitle, value))
						SetChanged("ScriptTitle", _ScriptTitle, value);
					_ScriptTitle = value; 
				}
			}
		}

		string _Script = null;
		[Category("")]
		[Description("스크립터를 표시하는 문자열")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public string Script
		{
			get { return _Script; }
			set 
			{
				// String != compares contents, so assigning equal script text held in another
				// string instance is not reported as a change.
				if(_Script != value)
				{
					if(ChangeObjectDetail(_Script, value))
						SetChanged("Script", _Script, value);
					_Script = value; 
				}
			}
		}

		ScriptLanguage _Language = (ScriptLanguage.CSharp);
		/// <summary>
		/// CSharp is the default here and in InitProperty, so Language reads CSharp until it is
		/// set.
		/// </summary>
		[Category("")]
		[Description("Enum ScriptLanguage 사용")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public ScriptLanguage Language
		{
			get { return _Language; }
			set 
			{
				if(_Language != value)
				{
					if(ChangeObjectDetail(_Language, value))
						SetChanged("Language", _Language, value);
					_Language = value; 
				}
			}
		}


		public override void InitProperty()
		{
			_ScriptID = null;
			_Target = (ScriptTargetType.Alarm);
			_ScriptTitle = null;
			_Script = null;
			_Language = (ScriptLanguage.CSharp);
			ClearChanged();
		}
		
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(ScriptSetting));
		}

		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
			// Returns the first AllProperty entry whose Field equals the argument once both pass
			// through ToTrimLower, or null.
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
