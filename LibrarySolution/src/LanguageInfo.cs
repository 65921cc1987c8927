/*
 * Holds one language-table entry as five values: language and font name strings, a font file name,
 * an integer language code and an unsigned font key. Each setter ignores an equal value, lets the
 * base class log a real change through ChangeObjectDetail and SetChanged, and then stores the
 * value. InitProperty resets every field and clears the change record. The protobuf-net tags 1 to
 * 5 fix the wire layout, so renumbering them breaks reading of existing data.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class LanguageInfo : HwCommStruct
	{
		/// <summary>
		/// Fills in only the base-class metadata and leaves the five backing fields at their
		/// initializers.
		/// </summary>
		public LanguageInfo()
		{
			base.StructID = 43103;
			base.ProductID = "SmartDesigner";
			base.StructVariable = "LanguageInfo";
			base.StructName = "ProjectData - [언어설정] - 다국어 테이블 등록 정보";
			base.StructDescription = "[공통설정]- [언어설정] - 다국어 테이블 등록 정보 [언어(국가) + 폰트]";
			base.Version = 2;
			base.UseDBAutomation = HwDBAutomation.CONFIRM;
			this.TableName = "";
			this.UseHistory = false;
		}

        #region Propertys
        private string _Lang = null;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public string Lang
		{
			get { return _Lang; }
			set
			{
				if (_Lang != value)
				{
					// A change is logged only when ChangeObjectDetail returns true, but the next
					// line stores the value either way, so the field always takes the new value
					// even when nothing is logged.
					if (ChangeObjectDetail(_Lang, value)) SetChanged("Lang", _Lang, value);
					_Lang = value;
				}
			}
		}


		private string _FontName = null;
		[Category("")]
		[Description("ex)Tahoma")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public string FontName
		{
			get { return _FontName; }
			set
			{
				if (_FontName != value)
				{
					if (ChangeObjectDetail(_FontName, value)) SetChanged("FontName", _FontName, value);
					_FontName = value;
				}
			}
		}


		private string _FontFileName = null;
		[Category("")]
		[Description("ex) tahoma.ttf (벡터형식) 또는 tahoma.mot(비트맵형식)")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public string FontFileName
		{
			get { return _FontFileName; }
			set
			{
				if (_FontFileName != value)
				{
					if (ChangeObjectDetail(_FontFileName, value)) SetChanged("FontFileName", _FontFileName, value);
					_FontFileName = value;
				}
			}
		}


		private int _LangCode = 0;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public int LangCode
		{
			get { return _LangCode; }
			set
			{
				if (_LangCode != value)
				{
					if (ChangeObjectDetail(_LangCode, value)) SetChanged("LangCode", _LangCode, value);
					_LangCode = value;
				}
			}
		}


		private uint _VectorFontKey = 0;
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public uint VectorFontKey
		{
			get { return _VectorFontKey; }
			set
			{
				if (_VectorFontKey != value)
				{
					if (ChangeObjectDetail(_VectorFontKey, value)) SetChanged("VectorFontKey", _VectorFontKey, value);
					_VectorFontKey = value;
				}
			}
		}
		#endregion

		public override void InitProperty()
		{
			// Writes the backing fields directly instead of through the setters, so the reset
			// itself creates no change entries, and ClearChanged then discards any earlier ones.
			_Lang = null;
			_FontName = null;
			_FontFileName = null;
			_LangCode = 0;
			_VectorFontKey = 0;
			ClearChanged();
		}

		protected override void MakeProperty()
		{
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LanguageInfo));
		}
	}
}
