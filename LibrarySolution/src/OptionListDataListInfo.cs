/*
 * Describes one option-list entry: a text value, a byte list of data, display text, and a byte
 * list for bitmap-font display data, each with the same change-tracked setters the graphic objects
 * use. InitProperty gives both byte lists new owned instances whose edits are reported under their
 * property names, then clears the change record. Unlike the graphic classes, the constructor sets
 * no Mode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class OptionListDataListInfo : HwCommStruct
	{
		private string _DataSw = null;
		private HwCommList<byte> _Data = null;
		private string _DisplayData = null;
		private HwCommList<byte> _DisplayDataBitmapFont = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public string DataSw
		{
			get { return _DataSw; }
			set
			{
				// Strings compare by value, so assigning an equal string held in a different
				// instance is ignored, unlike the byte lists, which compare by reference.
				if (_DataSw != value)
				{
					if (ChangeObjectDetail(_DataSw, value))
						SetChanged("DataSw", _DataSw, value);

					_DataSw = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public HwCommList<byte> Data
		{
			get { return _Data; }
			set
			{
				if (!ReferenceEquals(_Data, value))
				{
					if (ChangeObjectDetail(_Data, value))
						SetChanged("Data", _Data, value);

					_Data = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public string DisplayData
		{
			get { return _DisplayData; }
			set
			{
				if (_DisplayData != value)
				{
					if (ChangeObjectDetail(_DisplayData, value))
						SetChanged("DisplayData", _DisplayData, value);

					_DisplayData = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public HwCommList<byte> DisplayDataBitmapFont
		{
			get { return _DisplayDataBitmapFont; }
			set
			{
				if (!ReferenceEquals(_DisplayDataBitmapFont, value))
				{
					if (ChangeObjectDetail(_DisplayDataBitmapFont, value))
						SetChanged("DisplayDataBitmapFont", _DisplayDataBitmapFont, value);

					_DisplayDataBitmapFont = value;
				}
			}
		}

		public OptionListDataListInfo()
		{
			StructID = 43316;
			ProductID = "SmartDesigner";
			StructVariable = "OptionListDataListInfo";
			StructName = "옵션리스트 - 표시 데이터 정보";
			StructDescription = "";
			Version = 2;
			UseDBAutomation = HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
		}

		public override void InitProperty()
		{
			_DataSw = null;
			// Both byte lists are non-null only after InitProperty runs, because their field
			// initializers leave them null.
			_Data = new HwCommList<byte>(this);
			_Data.PropertiChange = ex =>
			{
				SetChanged("Data", _Data, _Data);
			};
			_DisplayData = null;
			_DisplayDataBitmapFont = new HwCommList<byte>(this);
			_DisplayDataBitmapFont.PropertiChange = ex =>
			{
				SetChanged("DisplayDataBitmapFont", _DisplayDataBitmapFont, _DisplayDataBitmapFont);
			};
			// Called last so that the freshly created lists start out unchanged.
			ClearChanged();
		}

		protected override void MakeProperty()
		{
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(OptionListDataListInfo));
		}
	}
}
