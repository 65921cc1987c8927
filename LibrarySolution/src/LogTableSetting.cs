using System;

using sydetro.Type;
using System.ComponentModel;
using ProtoBuf;
using System.Drawing;


namespace LibrarySolution
{
	/// <summary>
	/// 로깅 내용 설정
	/// </summary>
	[ProtoContract]
  [Serializable]
  public class LogTableSetting : HwCommStruct
  {
		// 자동생성 영역 속성 선언 (반드시 맨 처음에 명시!!)
    #region [자동생성 영역]


    private int _ColumnNumber=5;
    [Category("")]
    [Description("")]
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
        // There is no range check, so zero or negative counts are stored as given.
        if(_ColumnNumber != value)
        {
          if(ChangeObjectDetail(_ColumnNumber,value))
					  SetChanged("ColumnNumber", _ColumnNumber, value); 

          _ColumnNumber = value; 
				}
			}
    }

    private int _RowNumber=5;
    [Category("")]
    [Description("")]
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
        if(_RowNumber != value)
        {
          if(ChangeObjectDetail(_RowNumber,value))
					  SetChanged("RowNumber", _RowNumber, value); 

          _RowNumber = value; 
				}
			}
    }

    /// <summary>
    /// Sets the order of shown log entries; OldtoNew is the default both here and in InitProperty.
    /// </summary>
    private LoggingTrendDisplayOrder _SortData=LoggingTrendDisplayOrder.OldtoNew;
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
        if(_SortData != value)
        {
          if(ChangeObjectDetail(_SortData,value))
					  SetChanged("SortData", _SortData, value); 

          _SortData = value; 
				}
			}
    }

    /// <summary>
    /// A double, unlike the integer counts. The default 25 is repeated in InitProperty, so changing
    /// the default means changing it in both places.
    /// </summary>
    private double _RowHeight=25;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
    public double RowHeight 
    { 
      get 
      { 
        return _RowHeight; 
      } 
      set 
      {
        if(_RowHeight != value)
        {
          if(ChangeObjectDetail(_RowHeight,value))
					  SetChanged("RowHeight", _RowHeight, value); 

          _RowHeight = value; 
				}
			}
    }

    /// <summary>
    /// Per-column widths are held in a list separate from ColumnNumber, and nothing in this class
    /// keeps the list length equal to the column count.
    /// </summary>
    private HwCommList<double> _ColumnWidth=null;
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
        if(_ColumnWidth != value)
        {
          if(ChangeObjectDetail(_ColumnWidth,value))
					  SetChanged("ColumnWidth", _ColumnWidth, value); 

          _ColumnWidth = value; 
				}
			}
    }

    private CharDisplay _ColumnCharDisplayDelete=null;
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
        if(_ColumnCharDisplayDelete != value)
        {
          if(ChangeObjectDetail(_ColumnCharDisplayDelete,value))
					  SetChanged("ColumnCharDisplayDelete", _ColumnCharDisplayDelete, value); 

          _ColumnCharDisplayDelete = value; 
				}
			}
    }

    /// <summary>
    /// System.Drawing.Color carries no ProtoMember attribute here, so protobuf-net does not write
    /// this property; TableLineColorSerialized carries it under tag 7 instead.
    /// </summary>
    private Color _TableLineColor=Color.Black;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		  
    public Color TableLineColor 
    { 
      get 
      { 
        return _TableLineColor; 
      } 
      set 
      {
        if(_TableLineColor != value)
        {
          if(ChangeObjectDetail(_TableLineColor,value))
					  SetChanged("TableLineColor", _TableLineColor, value); 

          _TableLineColor = value; 
				}
			}
    }
    /// <summary>
    /// Packs the color into one 32-bit ARGB integer: Color.Black gives 0xFF000000, which is
    /// -16777216 as an int. Reading rebuilds the color with Color.FromArgb and assigns it through
    /// the public setter, so a loaded color runs the same change check. The alpha, red, green and
    /// blue channels survive the round trip, but a known-color name such as Black does not.
    /// </summary>
    [ProtoMember(7, IsRequired = true)]
    private int TableLineColorSerialized
    {
      get => TableLineColor.ToArgb();
      set => TableLineColor = Color.FromArgb(value);
    }

    private int _TableLineThickness=1;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
    public int TableLineThickness 
    { 
      get 
      { 
        return _TableLineThickness; 
      } 
      // The assignment comes after SetChanged so that the logged old value is the thickness before
      // the change.
      set 
      {
        if(_TableLineThickness != value)
        {
          if(ChangeObjectDetail(_TableLineThickness,value))
					  SetChanged("TableLineThickness", _TableLineThickness, value); 

          _TableLineThickness = value; 
				}
			}
    }

    private HwCommList<TableHeaderSetting> _ColumnHeaderText=null;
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
        if(_ColumnHeaderText != value)
        {
          if(ChangeObjectDetail(_ColumnHeaderText,value))
					  SetChanged("ColumnHeaderText", _ColumnHeaderText, value); 

          _ColumnHeaderText = value; 
				}
			}
    }

    private TableHeaderTitleTypes _HeaderType=TableHeaderTitleTypes.StaticText;
    [Category("")]
    [Description("[열 머리글] 직접입력/다국어테이블")]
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
        if(_HeaderType != value)
        {
          if(ChangeObjectDetail(_HeaderType,value))
					  SetChanged("HeaderType", _HeaderType, value); 

          _HeaderType = value; 
				}
			}
    }

    private bool _UseNumberDisplay=true;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
    public bool UseNumberDisplay 
    { 
      get 
      { 
        return _UseNumberDisplay; 
      } 
      set 
      {
        if(_UseNumberDisplay != value)
        {
          if(ChangeObjectDetail(_UseNumberDisplay,value))
					  SetChanged("UseNumberDisplay", _UseNumberDisplay, value); 

          _UseNumberDisplay = value; 
				}
			}
    }

    /// <summary>
    /// Like ColumnWidth and ColumnHeaderText, this list's count is not tied to ColumnNumber by this
    /// code.
    /// </summary>
    private HwCommList<LogTableNumberDisplay> _ColumnDisplayInfos=null;
    [Category("")]
    [Description("[표시형태]")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
    public HwCommList<LogTableNumberDisplay> ColumnDisplayInfos 
    { 
      get 
      { 
        return _ColumnDisplayInfos; 
      } 
      set 
      {
        if(_ColumnDisplayInfos != value)
        {
          if(ChangeObjectDetail(_ColumnDisplayInfos,value))
					  SetChanged("ColumnDisplayInfos", _ColumnDisplayInfos, value); 

          _ColumnDisplayInfos = value; 
				}
			}
    }

    /// <summary>
    /// No default instance is created, so this stays null after both construction and InitProperty.
    /// </summary>
    private DateTimeDisplayInfo _DateTimeDisplay=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
    public DateTimeDisplayInfo DateTimeDisplay 
    { 
      get 
      { 
        return _DateTimeDisplay; 
      } 
      set 
      {
        if(_DateTimeDisplay != value)
        {
          if(ChangeObjectDetail(_DateTimeDisplay,value))
					  SetChanged("DateTimeDisplay", _DateTimeDisplay, value); 

          _DateTimeDisplay = value; 
				}
			}
    }
    #endregion

    /// <summary>
    /// 기본값 설정 생성자
    /// </summary>
    public LogTableSetting()
      : base()
    {
	    // Sets identity metadata only. Unlike the graphic object classes, this struct derives from
	    // HwCommStruct and sets no Mode.
	    StructID = 43296;
	    ProductID = "SmartDesigner";
	    StructVariable = "LogTableSetting";
      StructName = "오브젝트 - 로깅 테이블 - 표서식";
      StructDescription = "오브젝트 - 로깅 테이블 - 표그리기 정보"; 
	    Version = 1;
      UseDBAutomation = HwDBAutomation.Able;
      TableName = "";
      UseHistory = false;
    }

    /// <summary>
    /// 초기화 (각 멤버변수의 초기값 설정)
    /// </summary>
    public override void InitProperty()
    {
      //[ ]자동생성 처리 변수
      _ColumnNumber=5;
      _RowNumber=5;
      _SortData=LoggingTrendDisplayOrder.OldtoNew;
      _RowHeight=25;
      // Each list is created with this object as owner and wired so that any PropertiChange it
      // raises records the property name with the list as both old and new value, since the
      // reference itself is unchanged.
      _ColumnWidth = new HwCommList<double>(this);
      _ColumnWidth.PropertiChange = (ex) => {SetChanged("ColumnWidth", _ColumnWidth, _ColumnWidth);};
      // ColumnCharDisplayDelete gets no default object, unlike the three lists reset here.
      _ColumnCharDisplayDelete = null;
      _TableLineColor=Color.Black;
      _TableLineThickness=1;
      _ColumnHeaderText = new HwCommList<TableHeaderSetting>(this);
      _ColumnHeaderText.PropertiChange = (ex) => {SetChanged("ColumnHeaderText", _ColumnHeaderText, _ColumnHeaderText);};
      _HeaderType=TableHeaderTitleTypes.StaticText;
      _UseNumberDisplay=true;
      _ColumnDisplayInfos = new HwCommList<LogTableNumberDisplay>(this);
      _ColumnDisplayInfos.PropertiChange = (ex) => {SetChanged("ColumnDisplayInfos", _ColumnDisplayInfos, _ColumnDisplayInfos);};
      _DateTimeDisplay = null;
      //[ ]자동생성 처리 변수

      ClearChanged();
    }

    /// <summary>
    /// 속성창 항목 설정
    /// </summary>
    protected override void MakeProperty()
    {
      // typeof must name this class, because the property list is built from the type rather than
      // from the instance.
      AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LogTableSetting));
    }
  }
}
