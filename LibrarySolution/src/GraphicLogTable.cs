/*
 * Describes a logging-table graphic object: layer, common settings, table layout, text style, a
 * byte logging index and a list of integer reference keys, serialized by protobuf-net under tags 1
 * to 6. Every setter follows one pattern: skip an equal value, ask ChangeObjectDetail whether to
 * record the change, then store the new value. InitProperty resets the fields and builds the key
 * list with this object as owner. It wires the list's PropertiChange callback so that edits raised
 * by the list mark ReferenceKeys as changed. ClearChanged then discards whatever the resets
 * logged.
 */
using System;
using sydetro.Type;
using ProtoBuf;
using System.ComponentModel;

namespace LibrarySolution
{
  [ProtoContract]
	[Serializable]
  public class GraphicLogTable : GraphicsCommStruct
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

    private LogTableSetting _TableSetting=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
    public LogTableSetting TableSetting 
    { 
      get 
      { 
        return _TableSetting; 
      } 
      set 
      {
        if(_TableSetting != value)
        {
          if(ChangeObjectDetail(_TableSetting,value))
					  SetChanged("TableSetting", _TableSetting, value); 

          _TableSetting = value; 
				}
			}
    }

    private CharDisplay _CharDisplay=null;
    [Category("")]
    [Description("[문자]탭 설정정보")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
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
    /// Byte range is 0 to 255. Because this is a value type, the inequality test compares numbers,
    /// so setting the current number again records nothing.
    /// </summary>
    private byte _LoggingIndex=0;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
    public byte LoggingIndex 
    { 
      get 
      { 
        return _LoggingIndex; 
      } 
      set 
      {
        if(_LoggingIndex != value)
        {
          if(ChangeObjectDetail(_LoggingIndex,value))
					  SetChanged("LoggingIndex", _LoggingIndex, value); 

          _LoggingIndex = value; 
				}
			}
    }

    /// <summary>
    /// Stays null from construction until InitProperty replaces it with an owned list. A list
    /// assigned through the setter is not wired to PropertiChange by this class.
    /// </summary>
    private HwCommList<int> _ReferenceKeys=null;
    [Category("")]
    [Description("")]
    [Localizable(true)]
    [Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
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
    public GraphicLogTable()
    {
      StructID = 43295;
      ProductID = "SmartDesigner";
      StructVariable = "GraphicLogTable";
      StructName = "오브젝트 - 로깅 테이블";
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
    _GraphicLayer = null;
    _Common = null;
    _TableSetting = null;
    _CharDisplay = null;
    _LoggingIndex = 0;
      // When the list raises PropertiChange, the lambda records ReferenceKeys with the same list
      // as both old and new value, because the list reference itself has not changed.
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
      // typeof names this class explicitly; a class copied from this one that keeps the old type
      // here would build the wrong property list.
      AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicLogTable));
    }
  }
}
