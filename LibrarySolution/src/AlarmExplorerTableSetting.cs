/*
 * Holds the table-format settings of the alarm explorer object: row count, row height, column
 * widths, line colour and thickness, and column header entries. GraphicAlarmExplorer keeps one
 * instance in its Table property. Every public setter follows the same path: an unchanged value
 * does nothing, and a new value is offered to ChangeObjectDetail, recorded through SetChanged if
 * that call allows it, and then stored. The line colour goes onto the protobuf wire as an ARGB
 * integer through a private member. InitProperty resets every field, creates the two lists and
 * hooks their content changes into the same change recording.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	/// <summary>
	/// protobuf-net serializes only members carrying ProtoMember, and the private
	/// TableLineColorSerialized is one of them; the tag numbers identify fields in stored data, so
	/// renumbering breaks data already written.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class AlarmExplorerTableSetting : HwCommStruct
	{
		#region ==================== 멤버 정의 ====================
		
		/// <summary>
		/// These initial values repeat the scalar defaults in InitProperty, but the two list fields
		/// stay null until InitProperty creates them.
		/// </summary>
		private Int32 _ColumnNumber = 1;
		private Int32 _RowNumber = 5;
		private Double _RowHeight = 25;
		private HwCommList<double> _ColumnWidth = null;
		private CharDisplay _ColumnCharDisplayDelete = null;
		private Color _TableLineColor = Color.Black;
		private Int32 _TableLineThickness = 1;
		private HwCommList<TableHeaderSetting> _ColumnHeaderText = null;
		private TableHeaderTitleTypes _HeaderType = TableHeaderTitleTypes.StaticText;
		#endregion

		#region ==================== contructor/destructor ====================
		
		public AlarmExplorerTableSetting() : base ()
		{
			// Identity metadata inherited from HwCommStruct; 43301 differs from the IDs of the
			// other structs here (43297 to 43300), and a new struct needs an ID of its own.
			this.StructID = 43301;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "AlarmExplorerTableSetting";
			this.StructName = "오브젝트 - 알람 탐색기 - 표서식";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Old;
			this.TableName = "";
			this.UseHistory = false;
		}
		#endregion
		#region ==================== 속성 정의 ==================
		
		/// <summary>
		/// The default and reset value is 1, matching the single fixed column the Description
		/// names, yet the setter below takes any Int32.
		/// </summary>
		[Category("")]
		[Description("알람탐색기는 열 개수가 1개로 고정")]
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
    			// when ChangeObjectDetail(old, new) returns true, but the field is overwritten
    			// either way, so a change that goes unrecorded still takes effect. Every other
    			// setter in this class works the same way.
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
		[ProtoMember(4, IsRequired = true)]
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
		[ProtoMember(5, IsRequired = true)]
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
		/// Not itself a ProtoMember, because protobuf-net has no built-in encoding for
		/// System.Drawing.Color; the private integer property below carries it.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		public  Color TableLineColor
		{
			set
			{
				// Color equality also compares whether a colour is a named known colour, so
				// Color.FromArgb(Color.Black.ToArgb()) is not equal to Color.Black and counts as a
				// change here.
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
		/// Tag 6 carries the colour as ARGB, for example Color.Black gives 0xFF000000, which reads
		/// as -16777216 when taken as an Int32.
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
		private int TableLineColorSerialized
		{
			// Goes through the public setter, so a deserialized colour passes through the same
			// comparison and change recording as an edit.
			set { TableLineColor = Color.FromArgb(value); }
			get { return TableLineColor.ToArgb(); }
		}
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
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
		[ProtoMember(8, IsRequired = true)]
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
		[Description("[열 머리글] 직접입력/다국어테이블")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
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
		#endregion

		#region ==================== method ====================
		
        /// <summary>
        /// Writes the fields directly rather than through the setters, so the reset values do not
        /// go through ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _ColumnNumber = 1;
            _RowNumber = 5;
            _RowHeight = 25;
            // The list gets this object as its constructor argument; a list assigned later through
            // the ColumnWidth setter gets no PropertiChange handler from this class.
            _ColumnWidth = new HwCommList<double>(this);
            // The list instance stays the same when its contents change, so the handler passes it
            // as both old and new value and ignores the event argument. It reads the field when it
            // runs, not when it is hooked.
            _ColumnWidth.PropertiChange = (ex) =>
            {
                SetChanged("ColumnWidth", _ColumnWidth, _ColumnWidth);
            };
            _ColumnCharDisplayDelete = null;
            _TableLineColor = Color.Black;
            _TableLineThickness = 1;
            _ColumnHeaderText = new HwCommList<TableHeaderSetting>(this);
            _ColumnHeaderText.PropertiChange = (ex) =>
            {
                SetChanged("ColumnHeaderText", _ColumnHeaderText, _ColumnHeaderText);
            };
            _HeaderType = TableHeaderTitleTypes.StaticText;
            // Runs after every field has been reset.
            ClearChanged();
        }
		#endregion
		#region ==================== COMMCODEINFO ====================
		
    	protected override void MakeProperty()
    	{
    		// Passes this concrete type so the property list describes this class's members.
    		AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AlarmExplorerTableSetting));
    	}
    	#endregion
	}
}
