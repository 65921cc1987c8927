/*
 * Defines four settings blocks, each a protobuf-net contract built on HwCommStruct: log column
 * layout, table formatting, a time-based data table and time-jump options. Every public property
 * follows one pattern. The setter ignores an equal value, asks ChangeObjectDetail whether to
 * record the edit, calls SetChanged with the property name and the old and new values, and then
 * stores the new value. The constructors fill in identity fields on the base type, and
 * InitProperty restores the defaults by writing fields directly and then calling ClearChanged.
 * MakeProperty hands COMMCODEINFO the concrete type to build AllProperty, and the ProtoMember tags
 * fix each member's position on the wire.
 */
using System;
using System.Drawing;
using System.Windows.Media;

using sydetro.Base;
using ProtoBuf;
using sydetro.Type;

using System.ComponentModel;
using System.Xaml;

using sydetro.Wpf;

using System.Runtime.ExceptionServices;

namespace LibrarySolution
{
#region 로깅 블록

/// <summary>
/// Holds a log table's column layout as separate arrays (visibility, header text, width, vertical
/// and horizontal alignment, log index) plus an id, a resource flag and a number expression.
/// Nothing here checks that the arrays have the same length. protobuf-net matches members by tags 1
/// to 9, so those numbers must not be reused or renumbered, or previously serialized data reads
/// into the wrong members.
/// </summary>
[Serializable()]
[ProtoContract()]
public class TableLogging : sydetro.Type.HwCommStruct
{
	/// <summary>
	/// Only identity and storage options on the base type are set here; the property fields start
	/// from their own initializers, which InitProperty repeats.
	/// </summary>
	public TableLogging()
	{

		// Each of the four classes here sets a different StructID, and StructVariable repeats the
		// class name.
		StructID = 43410;
		ProductID = "SmartDesigner";
		StructVariable = "TableLogging";
		StructName = "주요 공통 블록 - 로깅헤더정보";
		StructDescription = "";
		this.Version = 1;
		this.UseDBAutomation = HwDBAutomation.TableName_is_Variable;
		this.TableName = "";
		this.UseHistory = false;
	}

	/// <summary>
	/// 겹치지 않는 절대 번호
	/// </summary>
	int _LogID = 0;

	/// <summary>
	/// 겹치지 않는 절대 번호
	/// </summary>
	[Category("")]
	[Description("겹치지 않는 절대 번호")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(1, IsRequired = true)]
	public int LogID
	{
		get
		{
			return _LogID;
		}
		set
		{
			// Assigning an equal value does nothing. Otherwise ChangeObjectDetail sees the old and
			// new values first, and only when it returns true is the edit recorded through
			// SetChanged under the literal name "LogID". The field is assigned either way, so a
			// false result suppresses the record but not the update. The literal is not tied to
			// the property, so renaming the property means updating the string too.
			if (_LogID != value)
            {
                // SetChanged gets the old value only because the field has not been overwritten
                // yet; moving the assignment above this call would pass the new value twice.
                if (ChangeObjectDetail(_LogID, value))
                    SetChanged("LogID", _LogID, value);
                _LogID = value;
			}
		}
	}

	bool _FromResource = false;

	/// <summary>
	/// IsRequired makes protobuf-net write the member even when it holds its default, here false,
	/// so the flag is always present in the serialized data.
	/// </summary>
	[Category("")]
	[Description("")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(2, IsRequired = true)]
	 	public bool FromResource
	 	{
	 		get
	 		{
	 			return _FromResource;
	 		}
	 		set
	 		{
	 			if (_FromResource != value)
                {
                    if (ChangeObjectDetail(_FromResource, value))
                        SetChanged("FromResource", _FromResource, value);
                    _FromResource = value;
	 			}
	 		}
	 	}

	/// <summary>
	/// Starts as null and InitProperty sets it back to null, so any code reading ShowColumns or the
	/// other arrays below must handle a missing array.
	/// </summary>
	bool[] _ShowColumns = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
		 	public bool[] ShowColumns
		 	{
		 		get
		 		{
		 			return _ShowColumns;
		 		}
		 		set
		 		{
		 			// For arrays, != compares references. Changing elements inside the array
		 			// already stored never reaches this setter and records nothing, while
		 			// assigning a new array with identical contents counts as a change and is
		 			// recorded. The same holds for every array property in this class and in
		 			// TimeDataTableList.
		 			if (_ShowColumns != value)
                    {
                        if (ChangeObjectDetail(_ShowColumns, value))
                            SetChanged("ShowColumns", _ShowColumns, value);
                        _ShowColumns = value;
		 			}
		 		}
		 	}

	string[] _ColumnText = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
		 	public string[] ColumnText
		 	{
		 		get
		 		{
		 			return _ColumnText;
		 		}
		 		set
		 		{
		 			if (_ColumnText != value)
                    {
                        if (ChangeObjectDetail(_ColumnText, value))
                            SetChanged("ColumnText", _ColumnText, value);
                        _ColumnText = value;
		 			}
		 		}
		 	}

	int[] _ColumnWidth = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
		 	public int[] ColumnWidth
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
                            SetChanged("ColumnWidth", _ColumnWidth, value);
                        _ColumnWidth = value;
		 			}
		 		}
		 	}

	VAlign[] _ColumnVertialAlign = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
		 	public VAlign[] ColumnVertialAlign
		 	{
		 		get
		 		{
		 			return _ColumnVertialAlign;
		 		}
		 		set
		 		{
		 			if (_ColumnVertialAlign != value)
                    {
                        if (ChangeObjectDetail(_ColumnVertialAlign, value))
                            SetChanged("ColumnVertialAlign", _ColumnVertialAlign, value);
                        _ColumnVertialAlign = value;
		 			}
		 		}
		 	}

	HAlign[] _ColumnHorizontalAlign = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
		 	public HAlign[] ColumnHorizontalAlign
		 	{
		 		get
		 		{
		 			return _ColumnHorizontalAlign;
		 		}
		 		set
		 		{
		 			if (_ColumnHorizontalAlign != value)
                    {
                        if (ChangeObjectDetail(_ColumnHorizontalAlign, value))
                            SetChanged("ColumnHorizontalAlign", _ColumnHorizontalAlign, value);
                        _ColumnHorizontalAlign = value;
		 			}
		 		}
		 	}

	int[] _LogIndex = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
		 	 	public int[] LogIndex
		 	 	{
		 	 		get
		 	 		{
		 	 			return _LogIndex;
		 	 		}
		 	 		set
		 	 		{
		 	 			if (_LogIndex != value)
                        {
                            if (ChangeObjectDetail(_LogIndex, value))
                                SetChanged("LogIndex", _LogIndex, value);
                            _LogIndex = value;
		 	 			}
		 	 		}
		 	 	}

	NumberExpressionType _NumberExpression = null ; 

		[Category("")]
		[Description("TableSetting의 기본 일자 이며,  해당값이 None이면 기본 일자 형식을 사용 합니")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
		 	 	 	public NumberExpressionType NumberExpression
		 	 	 	{
		 	 	 		get
		 	 	 		{
		 	 	 			return _NumberExpression;
		 	 	 		}
		 	 	 		set
		 	 	 		{
		 	 	 			if (_NumberExpression != value)
                            {
                                if (ChangeObjectDetail(_NumberExpression, value))
                                    SetChanged("NumberExpression", _NumberExpression, value);
                                _NumberExpression = value;
		 	 	 			}
		 	 	 		}
		 	 	 	}

	/// <summary>
	/// Writes the fields directly instead of going through the setters, so the reset itself
	/// produces no SetChanged calls, and ClearChanged then runs last. The values equal the field
	/// initializers, so a freshly constructed object and a re-initialized one agree; a new field
	/// needs its default in both places.
	/// </summary>
	public override void InitProperty()
	{
        _LogID = 0;
		_FromResource = false;
		_ShowColumns = null;
		_ColumnText = null;
		_ColumnWidth = null;
		_ColumnVertialAlign = null;
		_ColumnHorizontalAlign = null;
		_LogIndex = null;
		_NumberExpression = null;
        ClearChanged();
	}


    /// <summary>
    /// Passes typeof(TableLogging) instead of GetType(), so a subclass that does not override
    /// MakeProperty gets this class's property list.
    /// </summary>
    protected override void MakeProperty()
    {
        AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TableLogging));
    }

}

#endregion

#region 표서식 블록

/// <summary>
/// Holds table formatting: grid size (5 columns by 5 rows by default), sort order, row and column
/// header options with their header lists, row height (25), column widths, and line colour and
/// thickness (black, 1). Tags run 1 to 15; the colour has no tag of its own and is carried as tag
/// 14 by a private int property.
/// </summary>
[Serializable()]
[ProtoContract()]
public class TableSetting : sydetro.Type.HwCommStruct
{
	public TableSetting()
	{

		StructID = 43411;
		ProductID = "SmartDesigner";
		StructVariable = "TableSetting";
		StructName = "주요 공통 블록 - 표서식";
		StructDescription = "[표서식 탭] 설정 정보";
		this.Version = 1;
		this.UseDBAutomation = HwDBAutomation.TableName_is_Variable;
		this.TableName = "";
		this.UseHistory = false;
	}

	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	int _ColumnNumber = 5;

	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	[Category("")]
	[Description("[표서식]-[표형태]")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(1, IsRequired = true)]
	public int ColumnNumber
	{
		get
		{
			return _ColumnNumber;
		}
		set
		{
			// No range check: zero or negative counts are stored as given, and nothing ties
			// ColumnNumber or RowNumber to the number of entries in ColumnWidth or the header
			// lists.
			if (_ColumnNumber != value)
            {
                if (ChangeObjectDetail(_ColumnNumber, value))
                    SetChanged("ColumnNumber", _ColumnNumber, value);
                _ColumnNumber = value;
			}
		}
	}

	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	int _RowNumber = 5;

	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	[Category("")]
	[Description("[표서식]-[표형태]")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(2, IsRequired = true)]
	public int RowNumber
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
                    SetChanged("RowNumber", _RowNumber, value);
                _RowNumber = value;
			}
		}
	}

	TableSort _SortData = TableSort.LefttoRight;
	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	[Category("")]
	[Description("[표서식]-[표형태]")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(3, IsRequired = true)]
	public TableSort SortData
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
                    SetChanged("SortData", _SortData, value);
                _SortData = value;
			}
		}
	}

		/// <summary>
		/// [표서식]-[행 머리글]
		/// </summary>
	bool _UseRow = false;

		/// <summary>
		/// [표서식]-[행 머리글]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[행 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
		 	public bool UseRow
		 	{
		 		get
		 		{
		 			return _UseRow;
		 		}
		 		set
		 		{
		 			if (_UseRow != value)
                    {
                        if (ChangeObjectDetail(_UseRow, value))
                            SetChanged("UseRow", _UseRow, value);
                        _UseRow = value;
		 			}
		 		}
		 	}

		/// <summary>
		/// [표서식]-[행 머리글]
		/// </summary>
	TableHeaderTitleTypes _RowHeaderType = TableHeaderTitleTypes.StaticText;

		/// <summary>
		/// [표서식]-[행 머리글]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[행 머리글] 직접입력/다국어테이블")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
		 	public TableHeaderTitleTypes RowHeaderType
		 	{
		 		get
		 		{
		 			return _RowHeaderType;
		 		}
		 		set
		 		{
		 			if (_RowHeaderType != value)
                    {
                        if (ChangeObjectDetail(_RowHeaderType, value))
                            SetChanged("RowHeaderType", _RowHeaderType, value);
                        _RowHeaderType = value;
		 			}
		 		}
		 	}

	/// <summary>
	/// Null from the initializer; InitProperty replaces it with an empty list owned by this object
	/// and wired to change tracking.
	/// </summary>
	HwCommList<TableHeaderSetting> _RowHeaderText = null ; 
		/// <summary>
		/// [표서식]-[행 머리글]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[행 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
		 	public HwCommList<TableHeaderSetting> RowHeaderText
		 	{
		 		get
		 		{
		 			return _RowHeaderText;
		 		}
		 		set
		 		{
		 			if (_RowHeaderText != value)
                    {
                        if (ChangeObjectDetail(_RowHeaderText, value))
                            SetChanged("RowHeaderText", _RowHeaderText, value);
                        _RowHeaderText = value;
		 			}
		 		}
		 	}

	/// <summary>
	/// Null both initially and after InitProperty, so readers must handle a missing value.
	/// </summary>
	CharDisplay _RowCharDisplayDelete = null;
	/// <summary>
	/// [표서식]-[행 머리글]
	/// </summary>
	[Category("")]
	[Description("[표서식]-[행 머리글]")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(7, IsRequired = true)]
	public CharDisplay RowCharDisplayDelete
	{
		get
		{
			return _RowCharDisplayDelete;
		}
		set
		{
			if (_RowCharDisplayDelete != value)
            {
                if (ChangeObjectDetail(_RowCharDisplayDelete, value))
                    SetChanged("RowCharDisplayDelete", _RowCharDisplayDelete, value);
                _RowCharDisplayDelete = value;
			}
		}
	}

		/// <summary>
		/// [표서식]-[표형태]
		/// </summary>
	double _RowHeight = 25;

		/// <summary>
		/// [표서식]-[표형태]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[표형태]")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
		 	public double RowHeight
		 	{
		 		get
		 		{
		 			return _RowHeight;
		 		}
		 		set
		 		{
		 			// This is a double comparison. NaN never equals itself, so assigning NaN
		 			// always passes this check and is recorded again every time it is set.
		 			if (_RowHeight != value)
                    {
                        if (ChangeObjectDetail(_RowHeight, value))
                            SetChanged("RowHeight", _RowHeight, value);
                        _RowHeight = value;
		 			}
		 		}
		 	}

		/// <summary>
		/// [표서식]-[열 머리글]
		/// </summary>
	bool _UseColumn = true;

		/// <summary>
		/// [표서식]-[열 머리글]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[열 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
		 	public bool UseColumn
		 	{
		 		get
		 		{
		 			return _UseColumn;
		 		}
		 		set
		 		{
		 			if (_UseColumn != value)
                    {
                        if (ChangeObjectDetail(_UseColumn, value))
                            SetChanged("UseColumn", _UseColumn, value);
                        _UseColumn = value;
		 			}
		 		}
		 	}

		/// <summary>
		/// [표서식]-[열 머리글]
		/// </summary>
	TableHeaderTitleTypes _ColHeaderType = TableHeaderTitleTypes.StaticText;

		/// <summary>
		/// [표서식]-[열 머리글]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[열 머리글] 직접입력/다국어테이블")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
		 	public TableHeaderTitleTypes ColHeaderType
		 	{
		 		get
		 		{
		 			return _ColHeaderType;
		 		}
		 		set
		 		{
		 			if (_ColHeaderType != value)
                    {
                        if (ChangeObjectDetail(_ColHeaderType, value))
                            SetChanged("ColHeaderType", _ColHeaderType, value);
                        _ColHeaderType = value;
		 			}
		 		}
		 	}

	/// <summary>
	/// Same lifecycle as RowHeaderText: null until InitProperty creates an empty, hooked list.
	/// </summary>
	HwCommList<TableHeaderSetting> _ColumnHeaderText = null ; 
		/// <summary>
		/// [표서식]-[열 머리글]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[열 머리글]")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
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
                            SetChanged("ColumnHeaderText", _ColumnHeaderText, value);
                        _ColumnHeaderText = value;
		 			}
		 		}
		 	}

	CharDisplay _ColumnCharDisplayDelete = null;
	/// <summary>
	/// [표서식]-[열 머리글]
	/// </summary>
	[Category("")]
	[Description("[표서식]-[열 머리글]")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(12, IsRequired = true)]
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
                    SetChanged("ColumnCharDisplayDelete", _ColumnCharDisplayDelete, value);
                _ColumnCharDisplayDelete = value;
			}
		}
	}

	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	 HwCommList<double> _ColumnWidth = null ; 
	
	/// <summary>
	/// [표서식]-[표형태]
	/// </summary>
	[Category("")]
	[Description("[표서식]-[표형태]")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(13, IsRequired = true)]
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
                        SetChanged("ColumnWidth", _ColumnWidth, value);
                    _ColumnWidth = value;
	 			}
	 		}
	 	}

	/// <summary>
	/// Has no ProtoMember; it reaches the serialized form only through TableLineColorSerialized
	/// below.
	/// </summary>
	System.Drawing.Color _TableLineColor = System.Drawing.Color.Black;

		/// <summary>
		/// [표서식]-[표형태]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[표형태]")]
		[Localizable(true)]
		[Browsable(true)]
		 	public System.Drawing.Color TableLineColor
		 	{
		 		get
		 		{
		 			return _TableLineColor;
		 		}
		 		set
		 		{
		 			if (_TableLineColor != value)
                    {
                        if (ChangeObjectDetail(_TableLineColor, value))
                            SetChanged("TableLineColor", _TableLineColor, value);
                        _TableLineColor = value;
		 			}
		 		}
		 	}

        /// <summary>
        /// Carries the colour as a 32-bit ARGB integer under tag 14. For the default Black, ToArgb
        /// gives 0xFF000000, which as a signed int is -16777216. protobuf-net serializes it even
        /// though it is private because the attribute is placed on it.
        /// </summary>
        [ProtoMember(14, IsRequired = true)]
		private int TableLineColorSerialized
        {
			get { return TableLineColor.ToArgb(); }
			// Deserialization goes through the public TableLineColor setter, so a restored colour
			// passes the same comparison, ChangeObjectDetail and SetChanged path as an edit made
			// in code.
			set { TableLineColor = System.Drawing.Color.FromArgb(value); }
        }

		/// <summary>
		/// [표서식]-[표형태]
		/// </summary>
	int _TableLineThickness = 1;

		/// <summary>
		/// [표서식]-[표형태]
		/// </summary>
		[Category("")]
		[Description("[표서식]-[표형태]")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(15,  IsRequired = true)]
		 	public int TableLineThickness
		 	{
		 		get
		 		{
		 			return _TableLineThickness;
		 		}
		 		set
		 		{
		 			// No check for zero or negative thickness; any int is stored.
		 			if (_TableLineThickness != value)
                    {
                        if (ChangeObjectDetail(_TableLineThickness, value))
                            SetChanged("TableLineThickness", _TableLineThickness, value);
                        _TableLineThickness = value;
		 			}
		 		}
		 	}

	/// <summary>
	/// Unlike the field initializers, which leave the three list fields null, this creates empty
	/// lists with this object as owner. Those lists are therefore non-null only once InitProperty
	/// has run. The other fields are written directly, as in TableLogging.
	/// </summary>
	public override void InitProperty()
	{
		_ColumnNumber = 5;
		_RowNumber = 5;
		_SortData = TableSort.LefttoRight;
		_UseRow = false;
		_RowHeaderType = TableHeaderTitleTypes.StaticText;
		_RowHeaderText = new HwCommList<TableHeaderSetting>( this );
		// The callback records a change under the list's property name, passing the same list as
		// both old and new value. Edits made inside the list are therefore reported even though
		// the RowHeaderText setter never runs for them; the two lists below are wired the same
		// way.
		_RowHeaderText.PropertiChange = delegate( object ex ) { SetChanged( "RowHeaderText", _RowHeaderText, _RowHeaderText ); } ;
		_RowCharDisplayDelete = null;
		_RowHeight = 25;
		_UseColumn = true;
		_ColHeaderType = TableHeaderTitleTypes.StaticText;
		_ColumnHeaderText = new HwCommList<TableHeaderSetting>( this );
		_ColumnHeaderText.PropertiChange = delegate( object ex ) { SetChanged( "ColumnHeaderText", _ColumnHeaderText, _ColumnHeaderText ); } ;
		_ColumnCharDisplayDelete = null;
		_ColumnWidth = new HwCommList<double>( this );
		_ColumnWidth.PropertiChange = delegate( object ex ) { SetChanged( "ColumnWidth", _ColumnWidth, _ColumnWidth ); } ;
		_TableLineColor = System.Drawing.Color.Black;
		_TableLineThickness = 1;
        ClearChanged();
	}
    /// <summary>
    /// Builds AllProperty from typeof(TableSetting), so subclasses need their own override to get a
    /// different list.
    /// </summary>
    protected override void MakeProperty()
    {
        AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TableSetting));
    }
}

#endregion

#region 시간 데이터 테이블

/// <summary>
/// Describes a time-based table: a source address, PoolTime in milliseconds, how rows are added
/// (ByTime by default), per-column display arrays and one AddressTransDisplayer per column setting.
/// Tags run 1 to 9 and, as elsewhere, must keep their numbers.
/// </summary>
[Serializable()]
[ProtoContract()]
public class TimeDataTableList : sydetro.Type.HwCommStruct
{
	public TimeDataTableList()
	{

		StructID = 43412;
		ProductID = "SmartDesigner";
		StructVariable = "TimeDataTableList";
		StructName = "주요 공통 블록- 시간테이블정보";
		StructDescription = "";
		this.Version = 1;
		this.UseDBAutomation = HwDBAutomation.TableName_is_Variable;
		this.TableName = "";
		this.UseHistory = false;

	}

	/// <summary>
	/// Null by default and after InitProperty, so users of Address must allow for no address being
	/// set.
	/// </summary>
	AddressData _Address = null;

	[Category("")]
	[Description("")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(1, IsRequired = true)]
	public AddressData Address
	{
		get
		{
			return _Address;
		}
		set
		{
			if (_Address != value)
            {
                if (ChangeObjectDetail(_Address, value))
                    SetChanged("Address", _Address, value);
                _Address = value;
			}
		}
	}

		/// <summary>
		/// 밀리초
		/// </summary>
	int _PoolTime = 0;

		/// <summary>
		/// 밀리초
		/// </summary>
		[Category("")]
		[Description("밀리초")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
		 	public int PoolTime
		 	{
		 		get
		 		{
		 			return _PoolTime;
		 		}
		 		set
		 		{
		 			// No range check: the default 0 and negative values are stored as given.
		 			if (_PoolTime != value)
                    {
                        if (ChangeObjectDetail(_PoolTime, value))
                            SetChanged("PoolTime", _PoolTime, value);
                        _PoolTime = value;
		 			}
		 		}
		 	}

	TimeTableRow _RowAdd = TimeTableRow.ByTime;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
		 	public TimeTableRow RowAdd
		 	{
		 		get
		 		{
		 			return _RowAdd;
		 		}
		 		set
		 		{
		 			if (_RowAdd != value)
                    {
                        if (ChangeObjectDetail(_RowAdd, value))
                            SetChanged("RowAdd", _RowAdd, value);
                        _RowAdd = value;
		 			}
		 		}
		 	}

	bool[] _ShowColumns = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
		 	public bool[] ShowColumns
		 	{
		 		get
		 		{
		 			return _ShowColumns;
		 		}
		 		set
		 		{
		 			if (_ShowColumns != value)
                    {
                        if (ChangeObjectDetail(_ShowColumns, value))
                            SetChanged("ShowColumns", _ShowColumns, value);
                        _ShowColumns = value;
		 			}
		 		}
		 	}

	string[] _ColumnText = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
		 	public string[] ColumnText
		 	{
		 		get
		 		{
		 			return _ColumnText;
		 		}
		 		set
		 		{
		 			if (_ColumnText != value)
                    {
                        if (ChangeObjectDetail(_ColumnText, value))
                            SetChanged("ColumnText", _ColumnText, value);
                        _ColumnText = value;
		 			}
		 		}
		 	}

	int[] _ColumnWidth = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
		 	public int[] ColumnWidth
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
                            SetChanged("ColumnWidth", _ColumnWidth, value);
                        _ColumnWidth = value;
		 			}
		 		}
		 	}

	VAlign[] _ColumnVertialAlign = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
		 	public VAlign[] ColumnVertialAlign
		 	{
		 		get
		 		{
		 			return _ColumnVertialAlign;
		 		}
		 		set
		 		{
		 			if (_ColumnVertialAlign != value)
                    {
                        if (ChangeObjectDetail(_ColumnVertialAlign, value))
                            SetChanged("ColumnVertialAlign", _ColumnVertialAlign, value);
                        _ColumnVertialAlign = value;
		 			}
		 		}
		 	}

	HAlign[] _ColumnHorizontalAlign = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
		 	public HAlign[] ColumnHorizontalAlign
		 	{
		 		get
		 		{
		 			return _ColumnHorizontalAlign;
		 		}
		 		set
		 		{
		 			if (_ColumnHorizontalAlign != value)
                    {
                        if (ChangeObjectDetail(_ColumnHorizontalAlign, value))
                            SetChanged("ColumnHorizontalAlign", _ColumnHorizontalAlign, value);
                        _ColumnHorizontalAlign = value;
		 			}
		 		}
		 	}

	/// <summary>
	/// Another reference-compared array; replacing an element in place records no change.
	/// </summary>
	AddressTransDisplayer[] _ColumnSetting = null ; 

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
		 	public AddressTransDisplayer[] ColumnSetting
		 	{
		 		get
		 		{
		 			return _ColumnSetting;
		 		}
		 		set
		 		{
		 			if (_ColumnSetting != value)
                    {
                        if (ChangeObjectDetail(_ColumnSetting, value))
                            SetChanged("ColumnSetting", _ColumnSetting, value);
                        _ColumnSetting = value;
		 			}
		 		}
		 	}

    /// <summary>
    /// Resets every field to its initializer value, which leaves all arrays and the address null,
    /// then calls ClearChanged.
    /// </summary>
    public override void InitProperty()
	{
		_Address = null;
		_PoolTime = 0;
		_RowAdd = TimeTableRow.ByTime;
		_ShowColumns = null;
		_ColumnText = null;
		_ColumnWidth = null;
		_ColumnVertialAlign = null;
		_ColumnHorizontalAlign = null;
		_ColumnSetting = null;
        ClearChanged();
    }



    /// <summary>
    /// Builds AllProperty from typeof(TimeDataTableList).
    /// </summary>
    protected override void MakeProperty()
    {
        AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TimeDataTableList));
    }

}

#endregion

#region 시간 점프 조건

/// <summary>
/// Four scalar options (two ints, an enum and a bool), so != here compares values and there are no
/// in-place edits that could bypass change tracking. Tags 1 to 4.
/// </summary>
[Serializable()]
[ProtoContract()]
public class TimeJumpSetting : sydetro.Type.HwCommStruct
{
	/// <summary>
	/// Sets only the identity fields and Version. UseDBAutomation, TableName and UseHistory are not
	/// assigned here, unlike in the other three blocks, so they keep whatever the base type gives
	/// them.
	/// </summary>
	public TimeJumpSetting()
	{

		StructID = 43413;
		ProductID = "SmartDesigner";
		StructVariable = "TimeJumpSetting";
		StructName = "주요 공통 블록 - 시간간격조건구성";
		StructDescription = "";
		this.Version = 1;
		}

	int _PointMoveSpeed = 0;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
		 	public int PointMoveSpeed
		 	{
		 		get
		 		{
		 			return _PointMoveSpeed;
		 		}
		 		set
		 		{
		 			// No range check on PointMoveSpeed; 0, its default, and negative values are
		 			// both accepted.
		 			if (_PointMoveSpeed != value)
                    {
                        if (ChangeObjectDetail(_PointMoveSpeed, value))
                            SetChanged("PointMoveSpeed", _PointMoveSpeed, value);
                        _PointMoveSpeed = value;
		 			}
		 		}
		 	}

	TimeJumpType _JumpType = TimeJumpType.Dependence;

	[Category("")]
	[Description("")]
	[Localizable(true)]
	[Browsable(true)]
    [ProtoMember(2, IsRequired = true)]
	public TimeJumpType JumpType
	{
		get
		{
			return _JumpType;
		}
		set
		{
			if (_JumpType != value)
            {
                if (ChangeObjectDetail(_JumpType, value))
                    SetChanged("JumpType", _JumpType, value);
                _JumpType = value;
			}
		}
	}

	bool _ReverseAdjust = false;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
		 	public bool ReverseAdjust
		 	{
		 		get
		 		{
		 			return _ReverseAdjust;
		 		}
		 		set
		 		{
		 			if (_ReverseAdjust != value)
                    {
                        if (ChangeObjectDetail(_ReverseAdjust, value))
                            SetChanged("ReverseAdjust", _ReverseAdjust, value);
                        _ReverseAdjust = value;
		 			}
		 		}
		 	}

	int _UpdateMovingTime = 0;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
        [ProtoMember(4,  IsRequired = true)]
		 	public int UpdateMovingTime
		 	{
		 		get
		 		{
		 			return _UpdateMovingTime;
		 		}
		 		set
		 		{
		 			// No range check on UpdateMovingTime either; the default is 0.
		 			if (_UpdateMovingTime != value)
                    {
                        if (ChangeObjectDetail(_UpdateMovingTime, value))
                            SetChanged("UpdateMovingTime", _UpdateMovingTime, value);
                        _UpdateMovingTime = value;
                    }
                }
		 	}

	/// <summary>
	/// Writes the same defaults as the field initializers directly, then calls ClearChanged.
	/// </summary>
	public override void InitProperty()
	{
		_PointMoveSpeed = 0;
		_JumpType = TimeJumpType.Dependence;
		_ReverseAdjust = false;
		_UpdateMovingTime = 0;
        ClearChanged();
	}

    /// <summary>
    /// Builds AllProperty from typeof(TimeJumpSetting).
    /// </summary>
    protected override void MakeProperty()
    {
        AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TimeJumpSetting));
    }

}

#endregion

}
