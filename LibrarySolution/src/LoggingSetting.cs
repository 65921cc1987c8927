/*
 * Groups the two parts of the logging common settings, the buffer setup and the backup setup, into
 * one serialized object with the same change-tracked setters as the other structs. Both children
 * are nested objects, so this class's setters see them only when a different object is assigned.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - [로깅] - 공통 설정
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class LoggingSetting : HwCommStruct
	{
		public LoggingSetting()
		{
			this.StructID = 43066;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LoggingSetting";
			this.StructName = "ProjectData - [로깅] - 공통 설정";
			this.StructDescription = "백업, 버퍼 설정";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		private LoggingBufferSetting _BufferSetting = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("로깅 작업영역 버퍼 설정")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public LoggingBufferSetting BufferSetting
		{
			get => _BufferSetting;
			set
			{
				if (_BufferSetting != value)
				{
					// The outgoing child is passed to SetChanged before it is replaced.
					if ( ChangeObjectDetail(_BufferSetting, value) ) SetChanged("BufferSetting", _BufferSetting, value);
					_BufferSetting = value;
				}
			}
		}


		private LoggingBackSetting _BackupSetting = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public LoggingBackSetting BackupSetting
		{
			get => _BackupSetting;
			set
			{
				if (_BackupSetting != value)
				{
					if ( ChangeObjectDetail(_BackupSetting, value) ) SetChanged("BackupSetting", _BackupSetting, value);
					_BackupSetting = value;
				}
			}
		}


		#region Override 함수

		public override void InitProperty()
		{
			// Neither child is created here: after InitProperty both are null, so code using them
			// must assign instances first or check for null.
			this._BufferSetting = null;
			this._BackupSetting = null;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingSetting));
		}




		#endregion
	}



}
