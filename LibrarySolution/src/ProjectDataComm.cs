/*
 * Gathers the project-wide settings into one serializable object: a project summary plus screen,
 * authorization, FTP, mail, barcode, key-window, storage-device, auxiliary, HTTP, resource-table
 * and system-language settings, and a list of global script entries. All thirteen properties share
 * one guarded setter that ignores an equal value, lets the base class log a real change through
 * ChangeObjectDetail and SetChanged, and then stores the value. Most settings are nested objects,
 * so the protobuf-net tags 1 to 13 decide how the whole tree is written and read, and they must
 * stay stable. InitProperty is where the script list gets wired to change tracking.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;
namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class ProjectDataComm : HwCommStruct
	{
		/// <summary>
		/// Sets base-class metadata only, and no settings object is created here.
		/// </summary>
		public ProjectDataComm()
		{
			base.StructID = 43108;
			base.ProductID = "SmartDesigner";
			base.StructVariable = "ProjectDataComm";
			base.StructName = "ProjectData - [공통설정] -[프로젝트 속성]";
			base.StructDescription = "프로젝트 속성의 공용 정보들 입니다.";
			base.Version = 11;
			base.UseDBAutomation = HwDBAutomation.CONFIRM;
			this.TableName = "";
			this.UseHistory = false;
		}

		#region Properties
		private ProjectInfo _Information = null;
		[Category("")]
		[Description("프로젝트 속성 - 프로젝트 요약")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public ProjectInfo Information
		{
			get { return _Information; }
			set
			{
				// For these object-typed settings, != compares references unless the type defines
				// its own operator. A different instance with equal contents still counts as a
				// change and is passed to ChangeObjectDetail.
				if (_Information != value)
				{
					if (ChangeObjectDetail(_Information, value)) SetChanged("Information", _Information, value);
					_Information = value;
				}
			}
		}


		private ProjectScreen _ScreenSetting = null;
		[Category("")]
		[Description("프로젝트 속성 - 화면 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public ProjectScreen ScreenSetting
		{
			get { return _ScreenSetting; }
			set
			{
				if (_ScreenSetting != value)
				{
					if (ChangeObjectDetail(_ScreenSetting, value)) SetChanged("ScreenSetting", _ScreenSetting, value);
					_ScreenSetting = value;
				}
			}
		}


		private AuthSetting _AllAuth = null;
		[Category("")]
		[Description("프로젝트 속성 - 보안 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public AuthSetting AllAuth
		{
			get { return _AllAuth; }
			set
			{
				if (_AllAuth != value)
				{
					if (ChangeObjectDetail(_AllAuth, value)) SetChanged("AllAuth", _AllAuth, value);
					_AllAuth = value;
				}
			}
		}


		private FTPSetting _FTP = null;
		[Category("")]
		[Description("프로젝트 속성 - 기타 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public FTPSetting FTP
		{
			get { return _FTP; }
			set
			{
				if (_FTP != value)
				{
					if (ChangeObjectDetail(_FTP, value)) SetChanged("FTP", _FTP, value);
					_FTP = value;
				}
			}
		}


		private MailSetting _Mail = null;
		[Category("")]
		[Description("프로젝트 속성 - 기타 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public MailSetting Mail
		{
			get { return _Mail; }
			set
			{
				if (_Mail != value)
				{
					if (ChangeObjectDetail(_Mail, value)) SetChanged("Mail", _Mail, value);
					_Mail = value;
				}
			}
		}


		private BarCodeSetting _BarCodeSetting = null;
		[Category("")]
		[Description("프로젝트 속성 - 특수기기 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public BarCodeSetting BarCodeSetting
		{
			get { return _BarCodeSetting; }
			set
			{
				if (_BarCodeSetting != value)
				{
					if (ChangeObjectDetail(_BarCodeSetting, value)) SetChanged("BarCodeSetting", _BarCodeSetting, value);
					_BarCodeSetting = value;
				}
			}
		}


		private KeyWindowSetting _KeyWindows = null;
		[Category("")]
		[Description("프로젝트 속성 - 키 윈도우 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public KeyWindowSetting KeyWindows
		{
			get { return _KeyWindows; }
			set
			{
				if (_KeyWindows != value)
				{
					if (ChangeObjectDetail(_KeyWindows, value)) SetChanged("KeyWindows", _KeyWindows, value);
					_KeyWindows = value;
				}
			}
		}


		private DeviceSaveSetting _SaveDeviceSetting = null;
		[Category("")]
		[Description("프로젝트 속성 - 저장 장치 사용설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public DeviceSaveSetting SaveDeviceSetting
		{
			get { return _SaveDeviceSetting; }
			set
			{
				if (_SaveDeviceSetting != value)
				{
					if (ChangeObjectDetail(_SaveDeviceSetting, value)) SetChanged("SaveDeviceSetting", _SaveDeviceSetting, value);
					_SaveDeviceSetting = value;
				}
			}
		}


		/// <summary>
		/// Unlike the other settings, this list can change through its own methods without the
		/// setter running. For that reason InitProperty attaches a callback that reports those
		/// mutations.
		/// </summary>
		private HwCommList<GlobalScriptSetting> _GlobalScript = null;
		[Category("")]
		[Description("프로젝트 속성 - 전역 스크립트 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public HwCommList<GlobalScriptSetting> GlobalScript
		{
			get { return _GlobalScript; }
			set
			{
				if (_GlobalScript != value)
				{
					if (ChangeObjectDetail(_GlobalScript, value)) SetChanged("GlobalScript", _GlobalScript, value);
					_GlobalScript = value;
				}
			}
		}

		private AuxiliarySetting _AssistanceSetting = null;
		[Category("")]
		[Description("프로젝트 속성 - 보조 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public AuxiliarySetting AssistanceSetting
		{
			get { return _AssistanceSetting; }
			set
			{
				if (_AssistanceSetting != value)
				{
					if (ChangeObjectDetail(_AssistanceSetting, value)) SetChanged("AssistanceSetting", _AssistanceSetting, value);
					_AssistanceSetting = value;
				}
			}
		}

		private HttpSetting _Http = null;
		[Category("")]
		[Description("프로젝트 속성 - 기타 설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public HttpSetting Http
		{
			get { return _Http; }
			set
			{
				if (_Http != value)
				{
					if (ChangeObjectDetail(_Http, value)) SetChanged("Http", _Http, value);
					_Http = value;
				}
			}
		}


		private ResourceTableSetting _ResoruceSetting = null;
		[Category("")]
		[Description("프로젝트 속성 - 언어설정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public ResourceTableSetting ResoruceSetting
		{
			get { return _ResoruceSetting; }
			set
			{
				if (_ResoruceSetting != value)
				{
					// The name string given to SetChanged matches the property name exactly, as in
					// every setter here. Renaming the property means updating this string too.
					if (ChangeObjectDetail(_ResoruceSetting, value)) SetChanged("ResoruceSetting", _ResoruceSetting, value);
					_ResoruceSetting = value;
				}
			}
		}

		/// <summary>
		/// The global:: prefix resolves SystemLangInfo from the root namespace, so a nearer type
		/// with the same simple name cannot capture it.
		/// </summary>
		private global::LibrarySolution.SystemLangInfo _SystemLangData = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public global::LibrarySolution.SystemLangInfo SystemLangData
		{
			get { return _SystemLangData; }
			set
			{
				if (_SystemLangData != value)
				{
					if (ChangeObjectDetail(_SystemLangData, value)) SetChanged("SystemLangData", _SystemLangData, value);
					_SystemLangData = value;
				}
			}
		}
		#endregion

		public override void InitProperty()
		{
			// Writes the fields directly so the reset logs nothing through the setters.
			// ClearChanged at the end drops whatever had been recorded before.
			_Information = null;
			_ScreenSetting = null;
			_AllAuth = null;
			_FTP = null;
			_Mail = null;
			_BarCodeSetting = null;
			_KeyWindows = null;
			_SaveDeviceSetting = null;
			// The script list is created fresh instead of being set to null, and it is constructed
			// with this object. Its PropertiChange callback calls SetChanged with the same list as
			// both old and new value, so any mutation the list reports marks GlobalScript as
			// changed.
			_GlobalScript = new HwCommList<GlobalScriptSetting>(this); _GlobalScript.PropertiChange = (ex) => { SetChanged("GlobalScript", _GlobalScript, _GlobalScript); };
			_AssistanceSetting = null;
			_Http = null;
			_ResoruceSetting = null;
			_SystemLangData = null;
			ClearChanged();
		}
		protected override void MakeProperty()
		{
			// Passes this concrete type, so AllProperty is built from this class's thirteen
			// properties rather than from the base type.
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ProjectDataComm));
		}
	}

}
