/*
 * Stores one project's summary: key, name, author, version, description, two location strings and
 * three timestamps. Setters follow the shared guarded pattern of skipping equal values, logging
 * through ChangeObjectDetail and SetChanged, and then storing. ProjectLocation and
 * ProjectExtractDir differ on read: their getters hand the raw field and the property's metadata
 * to COMMDEFINE.GetPropertyValue and return its result, so a caller may read something other than
 * what was stored. Creation and modification times start at the clock reading taken at
 * construction or reset, while the download time starts at zero ticks.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class ProjectInfo : HwCommStruct
	{
		/// <summary>
		/// Unlike the two sibling structs, this constructor sets no UseDBAutomation, TableName or
		/// UseHistory, so those keep whatever the base class holds.
		/// </summary>
		public ProjectInfo()
		{
			base.StructID = 43109;
			base.ProductID = "SmartDesigner";
			base.StructVariable = "ProjectInfo";
			base.StructName = "ProjectData - [프로젝트 속성] - 프로젝트 요약";
			base.StructDescription = "";
			base.Version = 1;

		}

		#region Propertys

		private string _ProjectKey = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public string ProjectKey
		{
			get { return _ProjectKey; }
			set
			{
				if (_ProjectKey != value)
				{
					if (ChangeObjectDetail(_ProjectKey, value)) SetChanged("ProjectKey", _ProjectKey, value);
					_ProjectKey = value;
				}
			}
		}
		private string _ProjectLocation = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public string ProjectLocation
		{
			// Each read looks up the property metadata by name and passes it, together with the
			// stored field, to COMMDEFINE.GetPropertyValue. The result is cast to string, so a
			// null passes through, but a non-string result throws InvalidCastException.
			get { return (string)COMMDEFINE.GetPropertyValue(this, GetProperty("ProjectLocation", false), _ProjectLocation); }
			set
			{
				// The comparison uses the raw field, not the getter's result. Assigning a value
				// equal to what the getter returns can therefore still count as a change.
				if (_ProjectLocation != value)
				{
					if (ChangeObjectDetail(_ProjectLocation, value)) SetChanged("ProjectLocation", _ProjectLocation, value);
					_ProjectLocation = value;
				}
			}
		}


		private string _ProjectName = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public string ProjectName
		{
			get { return _ProjectName; }
			set
			{
				if (_ProjectName != value)
				{
					if (ChangeObjectDetail(_ProjectName, value)) SetChanged("ProjectName", _ProjectName, value);
					_ProjectName = value;
				}
			}
		}


		private string _ProjectAuthor = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public string ProjectAuthor
		{
			get { return _ProjectAuthor; }
			set
			{
				if (_ProjectAuthor != value)
				{
					if (ChangeObjectDetail(_ProjectAuthor, value)) SetChanged("ProjectAuthor", _ProjectAuthor, value);
					_ProjectAuthor = value;
				}
			}
		}


		/// <summary>
		/// DateTime.Now captures local time when the object is built, so each new instance carries
		/// its own stamp until one is assigned or deserialized.
		/// </summary>
		private DateTime _ProjectCreateDate = DateTime.Now;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public DateTime ProjectCreateDate
		{
			get { return _ProjectCreateDate; }
			set
			{
				// DateTime != compares ticks only and ignores Kind. A value at the same instant
				// with a different Kind is treated as equal and skipped, so the Kind is not
				// updated.
				if (_ProjectCreateDate != value)
				{
					if (ChangeObjectDetail(_ProjectCreateDate, value)) SetChanged("ProjectCreateDate", _ProjectCreateDate, value);
					_ProjectCreateDate = value;
				}
			}
		}
		private string _ProjectExtractDir = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public string ProjectExtractDir
		{
			get { return (string)COMMDEFINE.GetPropertyValue(this, GetProperty("ProjectExtractDir", false), _ProjectExtractDir); }
			set
			{
				if (_ProjectExtractDir != value)
				{
					if (ChangeObjectDetail(_ProjectExtractDir, value)) SetChanged("ProjectExtractDir", _ProjectExtractDir, value);
					_ProjectExtractDir = value;
				}
			}
		}


		/// <summary>
		/// new DateTime() is DateTime.MinValue, the zero-tick value, and InitProperty restores the
		/// same value.
		/// </summary>
		private DateTime _ProjectDownloadDate = new DateTime();
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public DateTime ProjectDownloadDate
		{
			get { return _ProjectDownloadDate; }
			set
			{
				if (_ProjectDownloadDate != value)
				{
					if (ChangeObjectDetail(_ProjectDownloadDate, value)) SetChanged("ProjectDownloadDate", _ProjectDownloadDate, value);
					_ProjectDownloadDate = value;
				}
			}
		}


		private string _ProjectVersion = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public string ProjectVersion
		{
			get { return _ProjectVersion; }
			set
			{
				if (_ProjectVersion != value)
				{
					if (ChangeObjectDetail(_ProjectVersion, value)) SetChanged("ProjectVersion", _ProjectVersion, value);
					_ProjectVersion = value;
				}
			}
		}


		private DateTime _ProjectModifyDate = DateTime.Now;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public DateTime ProjectModifyDate
		{
			get { return _ProjectModifyDate; }
			set
			{
				if (_ProjectModifyDate != value)
				{
					if (ChangeObjectDetail(_ProjectModifyDate, value)) SetChanged("ProjectModifyDate", _ProjectModifyDate, value);
					_ProjectModifyDate = value;
				}
			}
		}


		private string _ProjectDescription = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public string ProjectDescription
		{
			get { return _ProjectDescription; }
			set
			{
				if (_ProjectDescription != value)
				{
					if (ChangeObjectDetail(_ProjectDescription, value)) SetChanged("ProjectDescription", _ProjectDescription, value);
					_ProjectDescription = value;
				}
			}
		}



		#endregion

		public override void InitProperty()
		{
			_ProjectKey = null;
			_ProjectLocation = null;
			_ProjectName = null;
			_ProjectAuthor = null;
			// Both timestamps take the current time again, so two resets of the same object give
			// different values. The download date, by contrast, returns to zero ticks each time.
			_ProjectCreateDate = DateTime.Now;
			_ProjectExtractDir = null;
			_ProjectDownloadDate = new DateTime();
			_ProjectVersion = null;
			_ProjectModifyDate = DateTime.Now;
			_ProjectDescription = null;
			ClearChanged();
		}

		protected override void MakeProperty()
		{
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ProjectInfo));
		}
	}

}
