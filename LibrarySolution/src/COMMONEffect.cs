/*
 * Holds two nested effect settings, a shadow and a blink, in a HwCommStruct that is both
 * binary-serializable and a protobuf contract. The constructor fills the base identity fields.
 * Each setter reports a real change to the base tracker before storing it. InitProperty resets
 * both settings to null and clears the tracker, and MakeProperty fills AllProperty from this type.
 */
using sydetro.Type;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using ProtoBuf;
#pragma warning disable 1591
namespace LibrarySolution
{
    [System.Serializable()]
    [ProtoContract]
    public class CommonEffect : HwCommStruct
    {
	public CommonEffect()	
	{		
		this.StructID = 43400;		
		this.ProductID = "SmartDesigner";		
		this.StructVariable = "CommonEffect";		
		this.StructName = "주요 공통 블록 - 공통 효과";		
		this.StructDescription = "";		
		this.Version = 1;	
	}

        #region 변수자동생성
	ShadowSetting _Shadow = null;	
	BlinkSetting _Blink = null;	
        #endregion 

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
	public ShadowSetting Shadow
	{		        
              get 
	      {             
	          return _Shadow;          
              }          
              set         
	      {             
	          // Unless ShadowSetting overloads the operator, this is a reference comparison, so
	          // assigning the same instance does nothing. SetChanged runs only when
	          // ChangeObjectDetail returns true, but the field is stored either way.
	          if (_Shadow != value)
	          {
	              if (ChangeObjectDetail(_Shadow,value)) SetChanged("Shadow", _Shadow,value);
	              _Shadow = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
	public BlinkSetting Blink
	{		        
              get 
	      {             
	          return _Blink;          
              }          
              set         
	      {             
	          if (_Blink != value)
	          {
	              if (ChangeObjectDetail(_Blink,value)) SetChanged("Blink", _Blink,value);
	              _Blink = value;
	          }             
              }      
	}	
        public override void InitProperty()	
	{
	        #region 변수초기화
		// The fields are written directly rather than through the setters, so no change is
		// recorded before ClearChanged empties the tracker.
		_Shadow = null;		
		_Blink = null;     
		ClearChanged();
                #endregion 
	}	

        #region 외부 속성 관련 사항

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CommonEffect));
        }        
        #endregion 
    }
}
#pragma warning restore 1591
