/*
 * Holds the top-level logging section of the project data. It has one common-settings object and a
 * list of logging items, both serialized with protobuf-net and tracked for changes through the
 * base class. When a setter gets a different value, it reports the change to ChangeObjectDetail
 * and SetChanged and then stores it.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - [공통설정]-[로깅]
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class LogSetting : HwCommStruct
	{
		public LogSetting()
		{
			this.StructID = 43064;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LogSetting";
			this.StructName = "ProjectData - [공통설정]-[로깅]";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		private LoggingSetting _Setting = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("백업, 버퍼 설정")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public LoggingSetting Setting
		{
			get => _Setting;
			set
			{
				if (_Setting != value)
				{
					// SetChanged runs before the assignment, so it receives the outgoing value
					// while _Setting still holds it.
					if ( ChangeObjectDetail(_Setting, value) ) SetChanged("Setting", _Setting, value);
					_Setting = value;
				}
			}
		}


		private HwCommList<LoggingItem> _LogItems = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("전체 로깅 항목 정보 (배열)")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public HwCommList<LoggingItem> LogItems
		{
			get => _LogItems;
			set
			{
				if (_LogItems != value)
				{
					if ( ChangeObjectDetail(_LogItems, value) ) SetChanged("LogItems", _LogItems, value);
					_LogItems = value;
				}
			}
		}


		#region Override 함수

		public override void InitProperty()
		{
			// The common settings are not created here: after InitProperty, Setting is null while
			// LogItems is an empty list, so readers of Setting must expect null.
			this._Setting = null;
			// The callback reports edits made inside the list under "LogItems", passing the same
			// list as old and new value, because the setter only runs when a list is assigned.
			this._LogItems = new HwCommList<LoggingItem>(this); this._LogItems.PropertiChange = (ex) => { SetChanged("LogItems", _LogItems, _LogItems); };
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LogSetting));
		}




		#endregion
	}



}
