/*
 * Holds the editable settings of an analog clock graphic object: a layer and a common-settings
 * object, each tagged for protobuf-net and shown in a property grid. Each setter reports a change
 * through SetChanged only when ChangeObjectDetail accepts the old and new pair. The constructor
 * fills fixed identity metadata, InitProperty resets both fields to null and clears the change
 * record, and MakeProperty builds the property list from this type.
 */
using System;
using sydetro.Type;
using ProtoBuf;
using System.ComponentModel;

namespace LibrarySolution
{
  [ProtoContract]
	[Serializable]
  public class GraphicAnalogClock : GraphicsCommStruct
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
        // A value equal under the type's != operator does nothing; otherwise the field is stored
        // even when ChangeObjectDetail returns false, and only the change record is skipped.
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
    [Description("")]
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
    #region [개발자 코딩 영역(초기값 설정)]

    /// <summary>
    /// 기본값 설정 생성자
    /// </summary>
    public GraphicAnalogClock()
    {
      StructID = 43292;
      ProductID = "SmartDesigner";
      StructVariable = "GraphicAnalogClock";
      StructName = "오브젝트 - 아날로그 시계";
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
    // Fields are written directly, not through the setters, so these resets are not recorded as
    // changes before ClearChanged runs.
    _Common = null;
    //[ ]자동생성 처리 변수

      ClearChanged();
    }

    /// <summary>
    /// 속성창 항목 설정
    /// </summary>
    protected override void MakeProperty()
    {
      AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicAnalogClock));
    }
  }
}
