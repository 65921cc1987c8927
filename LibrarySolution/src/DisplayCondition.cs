/*
 * Holds the settings of a display condition: a TranslateType kind (BitOn by default), a condition
 * text, a script ID and a screen ID. Like the other common blocks, it sets the base identity
 * fields in the constructor. Each setter reports changes through ChangeObjectDetail and
 * SetChanged. InitProperty restores the defaults and then calls ClearChanged.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

#pragma warning disable 1591
namespace LibrarySolution
{
    [System.Serializable()]
    [ProtoContract]
    public class DisplayCondition: HwCommStruct
    {
	public DisplayCondition()	
	{		
		this.StructID = 43405;		
		this.ProductID = "SmartDesigner";		
		this.StructVariable = "DisplayCondition";		
		this.StructName = "주요 공통 블록 - 표시조건기";		
		this.StructDescription = "";		
		this.Version = 1;		
		this.UseDBAutomation = HwDBAutomation.None;		
		this.TableName = "";		
		this.UseHistory = false;	
	}	
        #region 변수자동생성
	TranslateType _ConditionType = TranslateType.BitOn;	
	/// <summary>
	/// The strings default to empty rather than null, and InitProperty restores the same empty
	/// values. A null assigned through a setter is stored as null.
	/// </summary>
	string _ConditionText = "";	
	string _ScriptID = "";	
	int _ScreenID = 0;
        #endregion 

        #region 사용자 속성 정의

        /// <summary>
        /// Protobuf tags 1 to 4 are the wire identity of these members. Reordering the properties
        /// in source is harmless, but changing a tag breaks existing data.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
	public TranslateType ConditionType
	{		        
              get 
	      {             
	          return _ConditionType;          
              }          
              set         
	      {             
	          if (_ConditionType != value)
	          {
	              if (ChangeObjectDetail(_ConditionType,value)) SetChanged("ConditionType", _ConditionType,value);
	              _ConditionType = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
	public string ConditionText
	{		        
              get 
	      {             
	          return _ConditionText;          
              }          
              set         
	      {             
	          // For strings, != compares content, so assigning an equal but separate string
	          // records nothing. Going from "" to null counts as a change.
	          if (_ConditionText != value)
	          {
	              if (ChangeObjectDetail(_ConditionText,value)) SetChanged("ConditionText", _ConditionText,value);
	              _ConditionText = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
	public string ScriptID
	{		        
              get 
	      {             
	          return _ScriptID;          
              }          
              set         
	      {             
	          if (_ScriptID != value)
	          {
	              if (ChangeObjectDetail(_ScriptID,value)) SetChanged("ScriptID", _ScriptID,value);
	              _ScriptID = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
	public int ScreenID
	{		        
              get 
	      {             
	          return _ScreenID;          
              }          
              set         
	      {             
	          if (_ScreenID != value)
	          {
	              if (ChangeObjectDetail(_ScreenID,value)) SetChanged("ScreenID", _ScreenID,value);
	              _ScreenID = value;
	          }             
              }      
	}	

        #endregion 
        public override void InitProperty()	
	{
	        #region 변수초기화
		// The reset order does not matter because the fields are written directly; only
		// ClearChanged must come after them.
		_ConditionType = TranslateType.BitOn;		
		_ConditionText = "";		
		_ScriptID = "";		
		_ScreenID = 0;     
		ClearChanged();
                #endregion 
	}	

        #region 외부 속성 관련 사항

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DisplayCondition));
        }        
        #endregion 
    }
}
#pragma warning restore 1591
