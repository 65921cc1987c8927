/*
 * Holds a single unsigned buffer size: the storage set aside for one logging entry, with a
 * change-tracked setter and a reset to zero.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - 로깅 - 공통설정 - 로깅 버퍼 크기 정보(1개)
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class LoggingBufferInfo : HwCommStruct
	{
		public LoggingBufferInfo()
		{
			this.StructID = 43068;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LoggingBufferInfo";
			this.StructName = "ProjectData - 로깅 - 공통설정 - 로깅 버퍼 크기 정보(1개)";
			this.StructDescription = "1개의 로깅을 저장하기 위한 버퍼 크기";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		/// <summary>
		/// A uint, so the size can never be negative; zero is both the field initializer and the
		/// value InitProperty restores.
		/// </summary>
		private uint _BufferSize = 0;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("1개의 로깅에 대한 버퍼 크기")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public uint BufferSize
		{
			get => _BufferSize;
			set
			{
				if (_BufferSize != value)
				{
					// The old size is reported before the field is updated: changing 0 to 512
					// passes 0 and 512 to SetChanged.
					if ( ChangeObjectDetail(_BufferSize, value) ) SetChanged("BufferSize", _BufferSize, value);
					_BufferSize = value;
				}
			}
		}


		#region Override 함수

		public override void InitProperty()
		{
			this._BufferSize = 0;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingBufferInfo));
		}




		#endregion
	}



}
