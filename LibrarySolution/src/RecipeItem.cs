/*
 * Describes one recipe entry. It covers a write start address, how many addresses and blocks it
 * spans, an ID, a name and description, display options (hex or decimal, signed, data type), and
 * the data as bytes and as strings. Setters skip equal values, consult ChangeObjectDetail, report
 * old and new values to SetChanged, and then store the value. InitProperty gives both list
 * properties fresh lists whose callbacks report in-place edits. ALLDataSW alone reads through
 * COMMDEFINE.GetPropertyValue instead of returning its field.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - [레시피] - 레시피 항목
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class RecipeItem : HwCommStruct
	{
		public RecipeItem()
		{
			this.StructID = 43060;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "RecipeItem";
			this.StructName = "ProjectData - [레시피] - 레시피 항목";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		private AddressData _WriteStartAddress = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public AddressData WriteStartAddress
		{
			get => _WriteStartAddress;
			set
			{
				if (_WriteStartAddress != value)
				{
					if ( ChangeObjectDetail(_WriteStartAddress, value) ) SetChanged("WriteStartAddress", _WriteStartAddress, value);
					_WriteStartAddress = value;
				}
			}
		}


		/// <summary>
		/// A plain byte with no enum or range check here; 0 is both the initializer and the reset
		/// value.
		/// </summary>
		private byte _AddressCountType = 0;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public byte AddressCountType
		{
			get => _AddressCountType;
			set
			{
				if (_AddressCountType != value)
				{
					if ( ChangeObjectDetail(_AddressCountType, value) ) SetChanged("AddressCountType", _AddressCountType, value);
					_AddressCountType = value;
				}
			}
		}


		/// <summary>
		/// The setter accepts any int, including negative values.
		/// </summary>
		private int _RecipeID = 0;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("레시피의 내부 절대 ID")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public int RecipeID
		{
			get => _RecipeID;
			set
			{
				if (_RecipeID != value)
				{
					if ( ChangeObjectDetail(_RecipeID, value) ) SetChanged("RecipeID", _RecipeID, value);
					_RecipeID = value;
				}
			}
		}


		/// <summary>
		/// Name and description start as empty strings, not null, both here and after InitProperty.
		/// </summary>
		private string _RecipeName = "";
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public string RecipeName
		{
			get => _RecipeName;
			set
			{
				if (_RecipeName != value)
				{
					if ( ChangeObjectDetail(_RecipeName, value) ) SetChanged("RecipeName", _RecipeName, value);
					_RecipeName = value;
				}
			}
		}


		private string _Description = "";
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public string Description
		{
			get => _Description;
			set
			{
				if (_Description != value)
				{
					if ( ChangeObjectDetail(_Description, value) ) SetChanged("Description", _Description, value);
					_Description = value;
				}
			}
		}


		/// <summary>
		/// Defaults to 8, paired with a BlockCount of 1; InitProperty restores both.
		/// </summary>
		private int _AddressCount = 8;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public int AddressCount
		{
			get => _AddressCount;
			set
			{
				if (_AddressCount != value)
				{
					if ( ChangeObjectDetail(_AddressCount, value) ) SetChanged("AddressCount", _AddressCount, value);
					_AddressCount = value;
				}
			}
		}


		/// <summary>
		/// A byte, so at most 255 blocks, while AddressCount is an int.
		/// </summary>
		private byte _BlockCount = 1;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public byte BlockCount
		{
			get => _BlockCount;
			set
			{
				if (_BlockCount != value)
				{
					if ( ChangeObjectDetail(_BlockCount, value) ) SetChanged("BlockCount", _BlockCount, value);
					_BlockCount = value;
				}
			}
		}


		private bool _ShowHex = false;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("false=10진수 보기")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public bool ShowHex
		{
			get => _ShowHex;
			set
			{
				if (_ShowHex != value)
				{
					if ( ChangeObjectDetail(_ShowHex, value) ) SetChanged("ShowHex", _ShowHex, value);
					_ShowHex = value;
				}
			}
		}


		/// <summary>
		/// Per its description this holds AddressCount × BlockCount values, 8 × 1 = 8 with the
		/// defaults, but InitProperty leaves it empty and nothing in this class sizes or checks it
		/// against those counts.
		/// </summary>
		private HwCommList<byte> _AllData = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("주소개수*블록개수 만큼의 데이터")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public HwCommList<byte> AllData
		{
			get => _AllData;
			set
			{
				if (_AllData != value)
				{
					if ( ChangeObjectDetail(_AllData, value) ) SetChanged("AllData", _AllData, value);
					_AllData = value;
				}
			}
		}


		private bool _UseSign = false;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public bool UseSign
		{
			get => _UseSign;
			set
			{
				if (_UseSign != value)
				{
					if ( ChangeObjectDetail(_UseSign, value) ) SetChanged("UseSign", _UseSign, value);
					_UseSign = value;
				}
			}
		}


		private HwCommList<string> _ALLDataSW = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public HwCommList<string> ALLDataSW
		{
			// Passes the property metadata and the stored list to COMMDEFINE.GetPropertyValue and
			// casts the result to HwCommList<string>; the setter below compares and stores the raw
			// field, not this result.
			get => (HwCommList<string>)COMMDEFINE.GetPropertyValue(this, GetProperty("ALLDataSW", false), _ALLDataSW);
			set
			{
				if (_ALLDataSW != value)
				{
					if ( ChangeObjectDetail(_ALLDataSW, value) ) SetChanged("ALLDataSW", _ALLDataSW, value);
					_ALLDataSW = value;
				}
			}
		}


		private ByteDataType _DataType = ByteDataType.None;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public ByteDataType DataType
		{
			get => _DataType;
			set
			{
				if (_DataType != value)
				{
					if ( ChangeObjectDetail(_DataType, value) ) SetChanged("DataType", _DataType, value);
					_DataType = value;
				}
			}
		}


		#region Override 함수

		public override void InitProperty()
		{
			// Resets are written field by field without the setters, so these values must match
			// the initializers above; a new property needs an entry in both places.
			this._WriteStartAddress = null;
			this._AddressCountType = 0;
			this._RecipeID = 0;
			this._RecipeName = "";
			this._Description = "";
			this._AddressCount = 8;
			this._BlockCount = 1;
			this._ShowHex = false;
			// Each list gets a callback that reports internal edits under its property name, with
			// the same list as old and new value, because the setter never runs for in-place
			// edits.
			this._AllData = new HwCommList<byte>(this); this._AllData.PropertiChange = (ex) => { SetChanged("AllData", _AllData, _AllData); };
			this._UseSign = false;
			this._ALLDataSW = new HwCommList<string>(this); this._ALLDataSW.PropertiChange = (ex) => { SetChanged("ALLDataSW", _ALLDataSW, _ALLDataSW); };
			this._DataType = ByteDataType.None;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RecipeItem));
		}




		#endregion
	}



}
