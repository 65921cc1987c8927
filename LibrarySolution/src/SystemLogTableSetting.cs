/*
 * Holds the table-format settings of the system logging table: column and row counts, sort order,
 * row height, column widths, line colour and thickness, header entries, a number-display switch
 * and date-time display info. GraphicSystemLoggingTable keeps one in its TableSetting property.
 * Each public setter skips equal values, asks ChangeObjectDetail whether to record the change,
 * calls SetChanged if allowed and then stores the value. The colour is serialized as an ARGB
 * integer through a private member. InitProperty resets every field, creates the width and header
 * lists and forwards their content edits to SetChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	/// <summary>
	/// ProtoMember tags run from 1 to 12; the colour takes tag 7 here, against tag 6 in
	/// AlarmExplorerTableSetting, because SortData sits at tag 3.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class SystemLogTableSetting : HwCommStruct
	{
		#region ==================== 멤버 정의 ====================
		
		/// <summary>
		/// These initial values match InitProperty's resets, but the two lists stay null until
		/// InitProperty builds them.
		/// </summary>
		private Int32 _ColumnNumber = 5;
		private Int32 _RowNumber = 5;
		/// <summary>
		/// The default sort order is OldtoNew, both here and after InitProperty.
		/// </summary>
		private LoggingTrendDisplayOrder _SortData = LoggingTrendDisplayOrder.OldtoNew;
		private Double _RowHeight = 25;
		private HwCommList<double> _ColumnWidth = null;
		private CharDisplay _ColumnCharDisplayDelete = null;
		private Color _TableLineColor = Color.Black;
		private Int32 _TableLineThickness = 1;
		private HwCommList<TableHeaderSetting> _ColumnHeaderText = null;
		private TableHeaderTitleTypes _HeaderType = TableHeaderTitleTypes.StaticText;
		/// <summary>
		/// True by default and after a reset, unlike the reference fields beside it, which start
		/// null.
		/// </summary>
		private Boolean _UseNumberDisplay = true;
		private DateTimeDisplayInfo _DateTimeDisplay = null;
		#endregion

		#region ==================== contructor/destructor ====================
		
		public SystemLogTableSetting() : base ()
		{
			// 43299 falls between the IDs of the two graphic objects and stays unique among these
			// structs.
			this.StructID = 43299;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "SystemLogTableSetting";
			this.StructName = "오브젝트 - 시스템로깅 테이블 - 표서식";
			this.StructDescription = "오브젝트 - 로깅 테이블 - 표그리기 정보";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Old;
			this.TableName = "";
			this.UseHistory = false;
		}
		#endregion
		#region ==================== 속성 정의 ====================
		
		/// <summary>
		/// The default and reset value is 5, and the Description calls it fixed, yet the setter
		/// below takes any Int32.
		/// </summary>
		[Category("")]
		[Description("고정값 변경 불가")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public Int32 ColumnNumber
		{
			get
			{
    			return _ColumnNumber;
			}
			set
			{
    			// An equal value returns with nothing recorded. Otherwise SetChanged runs only
    			// when ChangeObjectDetail(old, new) returns true, and the field is overwritten in
    			// both cases. Every setter in this class follows this pattern.
    			if (_ColumnNumber != value)
    			{
    				if (ChangeObjectDetail(_ColumnNumber, value))
    				{
  						SetChanged("ColumnNumber", _ColumnNumber, value);
					}
    				_ColumnNumber = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public Int32 RowNumber
		{
			get
			{
    			return _RowNumber;
			}
			set
			{
    			if (_RowNumber != value)
    			{
    				if (ChangeObjectDetail(_RowNumber, value))
    				{
  						SetChanged("RowNumber", _RowNumber, value);
					}
    				_RowNumber = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public LoggingTrendDisplayOrder SortData
		{
			get
			{
    			return _SortData;
			}
			set
			{
    			if (_SortData != value)
    			{
    				if (ChangeObjectDetail(_SortData, value))
    				{
  						SetChanged("SortData", _SortData, value);
					}
    				_SortData = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public Double RowHeight
		{
			get
			{
    			return _RowHeight;
			}
			set
			{
    			if (_RowHeight != value)
    			{
    				if (ChangeObjectDetail(_RowHeight, value))
    				{
  						SetChanged("RowHeight", _RowHeight, value);
					}
    				_RowHeight = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public HwCommList<double> ColumnWidth
		{
			get
			{
    			return _ColumnWidth;
			}
			set
			{
    			if (_ColumnWidth != value)
    			{
    				if (ChangeObjectDetail(_ColumnWidth, value))
    				{
  						SetChanged("ColumnWidth", _ColumnWidth, value);
					}
    				_ColumnWidth = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("[열 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public CharDisplay ColumnCharDisplayDelete
		{
			get
			{
    			return _ColumnCharDisplayDelete;
			}
			set
			{
    			if (_ColumnCharDisplayDelete != value)
    			{
    				if (ChangeObjectDetail(_ColumnCharDisplayDelete, value))
    				{
  						SetChanged("ColumnCharDisplayDelete", _ColumnCharDisplayDelete, value);
					}
    				_ColumnCharDisplayDelete = value;
    			}
			} 
		}
		
		/// <summary>
		/// Has no ProtoMember because protobuf-net cannot encode System.Drawing.Color directly;
		/// TableLineColorSerialized below carries it.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		public  Color TableLineColor
		{
			set
			{
				// Color equality also compares named-colour state, so a colour rebuilt with
				// FromArgb from Color.Black's value is unequal to Color.Black and goes on to
				// ChangeObjectDetail.
				if (_TableLineColor != value)
				{
    				if (ChangeObjectDetail(_TableLineColor, value))
    				{
  						SetChanged("TableLineColor", _TableLineColor, value);
					}
					_TableLineColor = value;
				}
			}
			get
			{
				return _TableLineColor;
			}
		}
		/// <summary>
		/// Tag 7 holds ToArgb(), for example -16777216 for Color.Black (0xFF000000 read as an
		/// Int32).
		/// </summary>
		[ProtoMember(7, IsRequired = true)]
		private int TableLineColorSerialized
		{
			// Goes through the public setter, so deserialized colours go through the same
			// comparison and change recording.
			set { TableLineColor = Color.FromArgb(value); }
			get { return TableLineColor.ToArgb(); }
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public Int32 TableLineThickness
		{
			get
			{
    			return _TableLineThickness;
			}
			set
			{
    			if (_TableLineThickness != value)
    			{
    				if (ChangeObjectDetail(_TableLineThickness, value))
    				{
  						SetChanged("TableLineThickness", _TableLineThickness, value);
					}
    				_TableLineThickness = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("[열 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public HwCommList<TableHeaderSetting> ColumnHeaderText
		{
			get
			{
    			return _ColumnHeaderText;
			}
			set
			{
    			if (_ColumnHeaderText != value)
    			{
    				if (ChangeObjectDetail(_ColumnHeaderText, value))
    				{
  						SetChanged("ColumnHeaderText", _ColumnHeaderText, value);
					}
    				_ColumnHeaderText = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("[열 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public TableHeaderTitleTypes HeaderType
		{
			get
			{
    			return _HeaderType;
			}
			set
			{
    			if (_HeaderType != value)
    			{
    				if (ChangeObjectDetail(_HeaderType, value))
    				{
  						SetChanged("HeaderType", _HeaderType, value);
					}
    				_HeaderType = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public Boolean UseNumberDisplay
		{
			get
			{
    			return _UseNumberDisplay;
			}
			set
			{
    			if (_UseNumberDisplay != value)
    			{
    				if (ChangeObjectDetail(_UseNumberDisplay, value))
    				{
  						SetChanged("UseNumberDisplay", _UseNumberDisplay, value);
					}
    				_UseNumberDisplay = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public DateTimeDisplayInfo DateTimeDisplay
		{
			get
			{
    			return _DateTimeDisplay;
			}
			set
			{
    			if (_DateTimeDisplay != value)
    			{
    				if (ChangeObjectDetail(_DateTimeDisplay, value))
    				{
  						SetChanged("DateTimeDisplay", _DateTimeDisplay, value);
					}
    				_DateTimeDisplay = value;
    			}
			} 
		}
		#endregion

		#region ==================== method ====================
		
        /// <summary>
        /// Fields are written directly, so none of these resets calls ChangeObjectDetail or
        /// SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _ColumnNumber = 5;
            _RowNumber = 5;
            _SortData = LoggingTrendDisplayOrder.OldtoNew;
            _RowHeight = 25;
            // The list gets this object as its constructor argument; a list assigned later through
            // the ColumnWidth setter gets no handler from this class.
            _ColumnWidth = new HwCommList<double>(this);
            // Content changes leave the instance unchanged, so it is passed as both old and new
            // value; the handler reads the field at call time.
            _ColumnWidth.PropertiChange = (ex) =>
            {
                SetChanged("ColumnWidth", _ColumnWidth, _ColumnWidth);
            };
            _ColumnCharDisplayDelete = null;
            _TableLineColor = Color.Black;
            _TableLineThickness = 1;
            _ColumnHeaderText = new HwCommList<TableHeaderSetting>(this);
            // The header list gets the same forwarding, under the name "ColumnHeaderText".
            _ColumnHeaderText.PropertiChange = (ex) =>
            {
                SetChanged("ColumnHeaderText", _ColumnHeaderText, _ColumnHeaderText);
            };
            _HeaderType = TableHeaderTitleTypes.StaticText;
            _UseNumberDisplay = true;
            // Date-time display info is null after a reset until a caller assigns it.
            _DateTimeDisplay = null;
            // Runs after every field has its reset value.
            ClearChanged();
        }
		#endregion
		#region ==================== COMMCODEINFO ====================
		
    	protected override void MakeProperty()
    	{
    		// Passes this concrete type so the property list covers this class's members.
    		AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemLogTableSetting));
    	}
    	#endregion
	}
}
