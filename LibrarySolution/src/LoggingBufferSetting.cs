/*
 * Wraps a list of LoggingBufferInfo entries, each holding one buffer size, so the buffer
 * configuration is an array of per-entry sizes.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - 로깅 - 공통설정 - 로깅 버퍼 정보.
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class LoggingBufferSetting : HwCommStruct
	{
		public LoggingBufferSetting()
		{
			this.StructID = 43069;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LoggingBufferSetting";
			this.StructName = "ProjectData - 로깅 - 공통설정 - 로깅 버퍼 정보.";
			this.StructDescription = "로깅 버퍼 정보 (로깅버퍼 배열)";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		private HwCommList<LoggingBufferInfo> _Bufferinfos = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("로깅 버퍼 배열")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public HwCommList<LoggingBufferInfo> Bufferinfos
		{
			get => _Bufferinfos;
			set
			{
				// This setter runs only when the property itself is assigned; edits inside the
				// existing list reach SetChanged through the PropertiChange callback set in
				// InitProperty.
				if (_Bufferinfos != value)
				{
					if ( ChangeObjectDetail(_Bufferinfos, value) ) SetChanged("Bufferinfos", _Bufferinfos, value);
					_Bufferinfos = value;
				}
			}
		}


		#region Override 함수

		public override void InitProperty()
		{
			// InitProperty replaces any list with a new empty one, constructed with this struct as
			// its argument, and hooks its change callback; earlier entries are dropped.
			this._Bufferinfos = new HwCommList<LoggingBufferInfo>(this); this._Bufferinfos.PropertiChange = (ex) => { SetChanged("Bufferinfos", _Bufferinfos, _Bufferinfos); };
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingBufferSetting));
		}




		#endregion
	}



}
