/*
 * Holds recipe display settings as column arrays (visibility, header text, width, vertical and
 * horizontal alignment) plus special buttons and a keypad setting, serialized by protobuf-net
 * under tags 1 to 7. Every field starts null, and InitProperty sets them back to null before
 * clearing the change record, so any element access needs an assigned array first. Setters compare
 * arrays by reference: replacing an array logs a change when ChangeObjectDetail allows it. Writing
 * into an element of the current array bypasses the setter and logs nothing.
 */
using System;
using sydetro.Type;
using ProtoBuf;
using System.ComponentModel;

namespace LibrarySolution
{
  [ProtoContract]
	[Serializable]
  public class RecipeData : GraphicsCommStruct
  {

    /// <summary>
    /// No code here keeps the five column arrays the same length, so an index that is valid in one
    /// array may be out of range in another.
    /// </summary>
    private bool[] _ShowColumns=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
    public bool[] ShowColumns 
    { 
      get 
      { 
        return _ShowColumns; 
      } 
      set 
      {
        // For arrays, != is reference inequality, so a new array with identical contents still
        // counts as a different value and reaches ChangeObjectDetail.
        if(_ShowColumns != value)
        {
          if(ChangeObjectDetail(_ShowColumns,value))
					  SetChanged("ShowColumns", _ShowColumns, value); 

          _ShowColumns = value; 
				}
			}
    }

    private string[] _ColumnText=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
    public string[] ColumnText 
    { 
      get 
      { 
        return _ColumnText; 
      } 
      set 
      {
        if(_ColumnText != value)
        {
          if(ChangeObjectDetail(_ColumnText,value))
					  SetChanged("ColumnText", _ColumnText, value); 

          _ColumnText = value; 
				}
			}
    }

    private int[] _ColumnWidth=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
    public int[] ColumnWidth 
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

    /// <summary>
    /// The string passed to SetChanged repeats the property name as it is spelled. Renaming the
    /// property without changing that string would log changes under the old name.
    /// </summary>
    private VAlign[] _ColumnVertialAlign=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
    public VAlign[] ColumnVertialAlign 
    { 
      get 
      { 
        return _ColumnVertialAlign; 
      } 
      set 
      {
        if(_ColumnVertialAlign != value)
        {
          if(ChangeObjectDetail(_ColumnVertialAlign,value))
					  SetChanged("ColumnVertialAlign", _ColumnVertialAlign, value); 

          _ColumnVertialAlign = value; 
				}
			}
    }

    private HAlign[] _ColumnHorizontalAlign=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
    public HAlign[] ColumnHorizontalAlign 
    { 
      get 
      { 
        return _ColumnHorizontalAlign; 
      } 
      set 
      {
        if(_ColumnHorizontalAlign != value)
        {
          if(ChangeObjectDetail(_ColumnHorizontalAlign,value))
					  SetChanged("ColumnHorizontalAlign", _ColumnHorizontalAlign, value); 

          _ColumnHorizontalAlign = value; 
				}
			}
    }
    #region [개발자 코딩 영역(변수 설정)]
     /// <summary>
     /// 0=스크롤,1=상하버튼,2~각스위치
     /// </summary>
    private SpecialButton[] _Buttons=null;
     /// <summary>
     /// 0=스크롤,1=상하버튼,2~각스위치
     /// </summary>
    [Category("")]
    [Description("0=스크롤,1=상하버튼,2~각스위치")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
    public SpecialButton[] Buttons 
    { 
      get 
      { 
        return _Buttons; 
      } 
      set 
      {
        if(_Buttons != value)
        {
          if(ChangeObjectDetail(_Buttons,value))
					  SetChanged("Buttons", _Buttons, value); 

          _Buttons = value; 
				}
			}
    }
    #endregion

    /// <summary>
    /// Keypad sits outside the developer region but is still serialized, as tag 7 after Buttons at
    /// tag 6.
    /// </summary>
    private KeypadSetting _Keypad=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
    public KeypadSetting Keypad 
    { 
      get 
      { 
        return _Keypad; 
      } 
      set 
      {
        if(_Keypad != value)
        {
          if(ChangeObjectDetail(_Keypad,value))
					  SetChanged("Keypad", _Keypad, value); 

          _Keypad = value; 
				}
			}
    }
    #region [개발자 코딩 영역(초기값 설정)]

    /// <summary>
    /// 기본값 설정 생성자
    /// </summary>
    public RecipeData()
    {
      // Unlike LogTableSetting, this settings struct derives from GraphicsCommStruct and sets
      // Mode, as the graphic object classes do.
      StructID = 43294;
      ProductID = "SmartDesigner";
      StructVariable = "RecipeData";
      StructName = "그래픽 기타 구조체 - 레시피 설정";
      StructDescription = "";
      Version = 1;
      UseDBAutomation = HwDBAutomation.Able;
      TableName = "";
		  UseHistory = false;
      Mode = GraphicsCommMode.Editing_WPFMode;
    }

    #endregion

    /// <summary>
    /// 초기화 (각 멤버변수의 초기값 설정)
    /// </summary>
    public override void InitProperty()
    {
    //[ ]자동생성 처리 변수
    _ShowColumns = null;
    _ColumnText = null;
    _ColumnWidth = null;
    _ColumnVertialAlign = null;
    _ColumnHorizontalAlign = null;
    // No arrays are allocated on reset, unlike the HwCommList fields in the other classes, so
    // there is no change callback for element edits.
    _Buttons = null;
    _Keypad = null;
    //[ ]자동생성 처리 변수

      ClearChanged();
    }

    /// <summary>
    /// 속성창 항목 설정
    /// </summary>
    protected override void MakeProperty()
    {
      AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RecipeData));
    }
  }
}
