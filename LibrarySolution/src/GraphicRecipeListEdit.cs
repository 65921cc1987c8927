/*
 * Holds the settings of a recipe editor graphic object: layer, common settings, keypad, recipe
 * table layout, default number format, text style and integer reference keys, mapped to
 * protobuf-net tags 1 to 7. The property setters share one pattern: an unchanged value is ignored,
 * ChangeObjectDetail decides whether SetChanged logs the old and new value, and the field is
 * assigned in either case. The constructor fixes the struct identity and editing mode.
 * InitProperty restores defaults and rewires the reference key list, and MakeProperty derives the
 * property grid entries from this type.
 */
using System;
using sydetro.Type;
using ProtoBuf;
using System.ComponentModel;

namespace LibrarySolution
{
  [ProtoContract]
	[Serializable]
  public class GraphicRecipeListEdit : GraphicsCommStruct
  {

    private GraphicsLayer _GraphicLayer=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
    public GraphicsLayer GraphicLayer 
    { 
      get 
      { 
        return _GraphicLayer; 
      } 
      set 
      {
        if(_GraphicLayer != value)
        {
          // SetChanged receives the field's value before assignment as the old value, so this call
          // must stay ahead of the store below.
          if(ChangeObjectDetail(_GraphicLayer,value))
					  SetChanged("GraphicLayer", _GraphicLayer, value); 

          _GraphicLayer = value; 
				}
			}
    }

    private CommonSetting _Common=null;
    [Category("")]
    [Description("확장설정 - 보안,인터락,옵셋,스크립트")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
    public CommonSetting Common 
    { 
      get 
      { 
        return _Common; 
      } 
      set 
      {
        if(_Common != value)
        {
          if(ChangeObjectDetail(_Common,value))
					  SetChanged("Common", _Common, value); 

          _Common = value; 
				}
			}
    }

    private KeypadSetting _KeyPadInfo=null;
    [Category("")]
    [Description("[키패드]탭 설정정보")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
    public KeypadSetting KeyPadInfo 
    { 
      get 
      { 
        return _KeyPadInfo; 
      } 
      set 
      {
        if(_KeyPadInfo != value)
        {
          if(ChangeObjectDetail(_KeyPadInfo,value))
					  SetChanged("KeyPadInfo", _KeyPadInfo, value); 

          _KeyPadInfo = value; 
				}
			}
    }

    private RecipeTableSetting _Table=null;
    [Category("")]
    [Description("[표서식]탭 설정정보")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
    public RecipeTableSetting Table 
    { 
      get 
      { 
        return _Table; 
      } 
      set 
      {
        if(_Table != value)
        {
          if(ChangeObjectDetail(_Table,value))
					  SetChanged("Table", _Table, value); 

          _Table = value; 
				}
			}
    }

    /// <summary>
    /// Stays null until it is assigned, because neither the field initializer nor InitProperty
    /// creates a default number format.
    /// </summary>
    private NumberExpressionType _NumberDefault=null;
    [Category("")]
    [Description("숫자형태, 숫자개수, 소수점이하 개수, 0으로 채우기")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
    public NumberExpressionType NumberDefault 
    { 
      get 
      { 
        return _NumberDefault; 
      } 
      set 
      {
        if(_NumberDefault != value)
        {
          if(ChangeObjectDetail(_NumberDefault,value))
					  SetChanged("NumberDefault", _NumberDefault, value); 

          _NumberDefault = value; 
				}
			}
    }

    private CharDisplay _CharDisplay=null;
    [Category("")]
    [Description("[문자]탭 설정정보")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
    public CharDisplay CharDisplay 
    { 
      get 
      { 
        return _CharDisplay; 
      } 
      set 
      {
        if(_CharDisplay != value)
        {
          if(ChangeObjectDetail(_CharDisplay,value))
					  SetChanged("CharDisplay", _CharDisplay, value); 

          _CharDisplay = value; 
				}
			}
    }

    /// <summary>
    /// ProtoMember 7 is the tag written on the wire. Renumbering any tag in this class breaks
    /// reading data that was written with the old numbers.
    /// </summary>
    private HwCommList<int> _ReferenceKeys=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
    public HwCommList<int> ReferenceKeys 
    { 
      get 
      { 
        return _ReferenceKeys; 
      } 
      set 
      {
        if(_ReferenceKeys != value)
        {
          if(ChangeObjectDetail(_ReferenceKeys,value))
					  SetChanged("ReferenceKeys", _ReferenceKeys, value); 

          _ReferenceKeys = value; 
				}
			}
    }
    #region [개발자 코딩 영역(초기값 설정)]

    /// <summary>
    /// 기본값 설정 생성자
    /// </summary>
    public GraphicRecipeListEdit()
    {
      // Each class here assigns a different StructID, so this value separates the recipe editor
      // from the log table (43295) and the clock (43292).
      StructID = 43293;
      ProductID = "SmartDesigner";
      StructVariable = "GraphicRecipeListEdit";
      StructName = "오브젝트 - 레시피 편집기";
      StructDescription = "";
      Version = 1;
      UseDBAutomation = HwDBAutomation.Able;
      TableName = "";
		  UseHistory = false;
      // Editing_WPFMode is the same mode that the clock and log-table constructors set.
      Mode = GraphicsCommMode.Editing_WPFMode;
    }

    #endregion

    /// <summary>
    /// 초기화 (각 멤버변수의 초기값 설정)
    /// </summary>
    public override void InitProperty()
    {
    //[ ]자동생성 처리 변수
    _GraphicLayer = null;
    _Common = null;
    _KeyPadInfo = null;
    _Table = null;
    _NumberDefault = null;
    _CharDisplay = null;
      // The list is rebuilt on every InitProperty call, so any keys held before the reset are
      // dropped together with the old list.
      _ReferenceKeys = new HwCommList<int>(this);
      _ReferenceKeys.PropertiChange = (ex) => {SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);};
    //[ ]자동생성 처리 변수

      ClearChanged();
    }

    /// <summary>
    /// 속성창 항목 설정
    /// </summary>
    protected override void MakeProperty()
    {
      AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRecipeListEdit));
    }
  }
}
