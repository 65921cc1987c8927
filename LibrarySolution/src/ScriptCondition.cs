/*
 * Describes when a global script runs, using a ScriptConditionType that starts at None plus one
 * slot each for a bit condition, a word comparison, a watched word address and a schedule
 * condition. Nothing here checks that the filled slot matches the chosen type. All four slots
 * start null, and InitProperty returns them to null and the type to None. The setters share the
 * change-recording pattern, and only ScriptCondType also raises a property-changed notification.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using sydetro.Base;
using ProtoBuf;

namespace LibrarySolution
{
	/// <summary>
	/// 스크립트의 구동 조건 옵션 설정 정보 입니다.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class ScriptCondition : HwCommStruct
	{
		private ScriptConditionType		_ScriptCondType		= ScriptConditionType.None;
		/// <summary>
		/// Edits made inside a sub-condition object do not pass through these setters, so only
		/// replacing the whole object is recorded here.
		/// </summary>
		private ScriptBitCondition			_ScriptBitCondition		= null;
		private NumberTranser				_ScriptWordCompareCond		= null;
		private AddressData				_ScriptWordChangeCond		= null;
		private ScriptScheduleCondition			_ScriptScheduleCondition		= null;

        public ScriptCondition()
        {
            this.StructID = 43491;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ScriptCondition";
            this.StructName = "전역스크립트 동작조건";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Duplex;
            this.TableName = "";
            this.UseHistory = false;
        }


		/// <summary>
		/// Field keys 1 to 5 follow the declaration order, and protobuf-net writes the enum as its
		/// numeric value, so renumbering ScriptConditionType members changes how stored data is
		/// read.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public ScriptConditionType ScriptCondType
		{
			get
			{
				return _ScriptCondType;
			}
			set
			{
				if(_ScriptCondType != value)
				{
					if(ChangeObjectDetail(_ScriptCondType, value))	SetChanged("ScriptCondType", _ScriptCondType, value);
					_ScriptCondType = value;
					// This is raised after the field is stored, so a handler that reads
					// ScriptCondType sees the new value; it fires whenever the value differs, even
					// when ChangeObjectDetail returned false.
					RaisePropertyChanged("ScriptCondType");
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public ScriptBitCondition ScriptBitCondition
		{
			get
			{
				return _ScriptBitCondition;
			}
			set
			{
				if(_ScriptBitCondition != value)
				{
					if(ChangeObjectDetail(_ScriptBitCondition, value))	SetChanged("ScriptBitCondition", _ScriptBitCondition, value);
					_ScriptBitCondition = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public NumberTranser ScriptWordCompareCond
		{
			get
			{
				return _ScriptWordCompareCond;
			}
			set
			{
				if(_ScriptWordCompareCond != value)
				{
					if(ChangeObjectDetail(_ScriptWordCompareCond, value))	SetChanged("ScriptWordCompareCond", _ScriptWordCompareCond, value);
					_ScriptWordCompareCond = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public AddressData ScriptWordChangeCond
		{
			get
			{
				return _ScriptWordChangeCond;
			}
			set
			{
				if(_ScriptWordChangeCond != value)
				{
					if(ChangeObjectDetail(_ScriptWordChangeCond, value))	SetChanged("ScriptWordChangeCond", _ScriptWordChangeCond, value);
					_ScriptWordChangeCond = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public ScriptScheduleCondition ScriptScheduleCondition
		{
			get
			{
				return _ScriptScheduleCondition;
			}
			set
			{
				if(_ScriptScheduleCondition != value)
				{
					if(ChangeObjectDetail(_ScriptScheduleCondition, value))	SetChanged("ScriptScheduleCondition", _ScriptScheduleCondition, value);
					_ScriptScheduleCondition = value;
				}
			}
		}
		
		

		/// <summary>
		/// Nothing is allocated here, unlike in the list-holding structures, so every sub-condition
		/// is null after a reset and has to be created before its members are read.
		/// </summary>
		public override void InitProperty()
		{
			_ScriptCondType = ScriptConditionType.None;
			_ScriptBitCondition = null;
			_ScriptWordCompareCond = null;
			_ScriptWordChangeCond = null;
			_ScriptScheduleCondition = null;
			ClearChanged();
		}
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScriptCondition));
        }
    }
}
