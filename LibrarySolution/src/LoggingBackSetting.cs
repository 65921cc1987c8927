/*
 * Describes the backup part of the logging common settings. It covers whether backup is used,
 * where backups go, automatic deletion, email sending, and two device addresses used when HMI
 * control is added. Every setter follows one pattern: it ignores an assignment equal to the
 * current value, asks ChangeObjectDetail whether the change counts, calls SetChanged with the old
 * and new values, and then stores the new value. The protobuf-net member numbers 1 to 7 identify
 * each field on the wire, so renumbering or reusing one breaks reading of previously serialized
 * data.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - 로깅 - 공통설정 - 백업 설정 정보
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class LoggingBackSetting : HwCommStruct
	{
		public LoggingBackSetting()
		{
			this.StructID = 43067;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LoggingBackSetting";
			this.StructName = "ProjectData - 로깅 - 공통설정 - 백업 설정 정보";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		private bool _UseBackupDelete = false;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public bool UseBackupDelete
		{
			get => _UseBackupDelete;
			set
			{
				// For a bool this is a plain value comparison, so assigning the flag its current
				// value records nothing.
				if (_UseBackupDelete != value)
				{
					// The old value goes to SetChanged before the field is overwritten; swapping
					// these two statements would hand SetChanged the new value twice.
					if ( ChangeObjectDetail(_UseBackupDelete, value) ) SetChanged("UseBackupDelete", _UseBackupDelete, value);
					_UseBackupDelete = value;
				}
			}
		}    //"백업 사용"

		/// <summary>
		/// SaveDeviceType.None is used both here and in InitProperty, so the two defaults must be
		/// changed together.
		/// </summary>
		private SaveDeviceType _BackLocation = SaveDeviceType.None;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("1:내부메모리, 2:USB메모리, 3:CF카드")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public SaveDeviceType BackLocation
		{
			get => _BackLocation;
			set
			{
				if (_BackLocation != value)
				{
					if ( ChangeObjectDetail(_BackLocation, value) ) SetChanged("BackLocation", _BackLocation, value);
					_BackLocation = value;
				}
			}
		}    //"백업 위치 (1=내부 메모리, 2=USB 메모리, 3=CF 카드)"

		private bool _UseAutoBackDelete = false;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public bool UseAutoBackDelete
		{
			get => _UseAutoBackDelete;
			set
			{
				if (_UseAutoBackDelete != value)
				{
					if ( ChangeObjectDetail(_UseAutoBackDelete, value) ) SetChanged("UseAutoBackDelete", _UseAutoBackDelete, value);
					_UseAutoBackDelete = value;
				}
			}
		}    //"백업 자동삭제"

		private bool _UseEmailSendDelete = false;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public bool UseEmailSendDelete
		{
			get => _UseEmailSendDelete;
			set
			{
				if (_UseEmailSendDelete != value)
				{
					if ( ChangeObjectDetail(_UseEmailSendDelete, value) ) SetChanged("UseEmailSendDelete", _UseEmailSendDelete, value);
					_UseEmailSendDelete = value;
				}
			}
		}    //"이메일 삭제 전송"

		private bool _UseBackupControlDelete = false;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public bool UseBackupControlDelete
		{
			get => _UseBackupControlDelete;
			set
			{
				if (_UseBackupControlDelete != value)
				{
					if ( ChangeObjectDetail(_UseBackupControlDelete, value) ) SetChanged("UseBackupControlDelete", _UseBackupControlDelete, value);
					_UseBackupControlDelete = value;
				}
			}
		}    //"HMI제어추가"

		private AddressData _BackupStartDeviceDelete = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public AddressData BackupStartDeviceDelete
		{
			get => _BackupStartDeviceDelete;
			set
			{
				// AddressData can be null and is therefore a reference type, so without its own
				// operator this compares references, and an equal but distinct instance still goes
				// on to ChangeObjectDetail.
				if (_BackupStartDeviceDelete != value)
				{
					if ( ChangeObjectDetail(_BackupStartDeviceDelete, value) ) SetChanged("BackupStartDeviceDelete", _BackupStartDeviceDelete, value);
					_BackupStartDeviceDelete = value;
				}
			}
		}    //"HMI제어추가 : 백업 시작 디바이스"

		private AddressData _BackupComplateDeviceDelete = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public AddressData BackupComplateDeviceDelete
		{
			get => _BackupComplateDeviceDelete;
			set
			{
				if (_BackupComplateDeviceDelete != value)
				{
					if ( ChangeObjectDetail(_BackupComplateDeviceDelete, value) ) SetChanged("BackupComplateDeviceDelete", _BackupComplateDeviceDelete, value);
					_BackupComplateDeviceDelete = value;
				}
			}
		}    //"HMI제어추가 : 백업 완료 디바이스"

		#region Override 함수

		public override void InitProperty()
		{
			// Fields are written directly rather than through the setters, so none of these resets
			// goes through ChangeObjectDetail or SetChanged; the values mirror the field
			// initializers above.
			this._UseBackupDelete = false;
			this._BackLocation = SaveDeviceType.None;
			this._UseAutoBackDelete = false;
			this._UseEmailSendDelete = false;
			this._UseBackupControlDelete = false;
			this._BackupStartDeviceDelete = null;
			this._BackupComplateDeviceDelete = null;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			// GetPropertyInfo is given this class's own type; a struct copied from this one must
			// change the typeof argument to its own type.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingBackSetting));
		}




		#endregion
	}



}
