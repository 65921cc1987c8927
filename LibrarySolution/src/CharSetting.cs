/*
 * Groups a character block: display formatting (CharDisplay), character data (CharData) and a
 * UseChar switch. The two reference members use the usual sequence of compare, ChangeObjectDetail,
 * SetChanged and store. UseChar is instead read through COMMDEFINE.GetPropertyValue. InitProperty
 * nulls both sub-objects, clears the flag and resets change tracking.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using System.Drawing.Design;
using System.Xml.Serialization;
using ProtoBuf;

#pragma warning disable 1591
namespace LibrarySolution
{
    [System.Serializable()]
    [ProtoContract]
    public class CharSetting : HwCommStruct
    {
        #region 변수자동생성
	CharDisplay _Display = null;	
	CharData _Data = null;	
	bool _UseChar = false;	
        #endregion 

        #region 생성자

        public CharSetting()	
	{		
		this.StructID = 43404;		
		this.ProductID = "SmartDesigner";		
		this.StructVariable = "CharSetting";		
		this.StructName = "주요 공통 블록 - 문자";		
		this.StructDescription = "";		
		this.Version = 1;	
	}

        #endregion 

        #region 사용자 속성 정의

        [Category(""), Description("벡터 및 비트맵 표시 정보"), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
	public CharDisplay Display
	{		        
              get 
	      {             
	          return _Display;          
              }          
              set         
	      {             
	          if (_Display != value)
	          {
	              if (ChangeObjectDetail(_Display,value)) SetChanged("Display", _Display,value);
	              _Display = value;
	          }             
              }      
	}	

        [Category(""), Description("벡터 및 비트맵 문자 정보 (문자 데이터 종류, 문자열)"), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
	public CharData Data
	{		        
              get 
	      {             
	          return _Data;          
              }          
              set         
	      {             
	          if (_Data != value)
	          {
	              if (ChangeObjectDetail(_Data,value)) SetChanged("Data", _Data,value);
	              _Data = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
	public bool UseChar
	{		        
              get 
	      {             
	          // The getter passes GetProperty's result and the stored field to
	          // COMMDEFINE.GetPropertyValue, so the value read can differ from _UseChar. The
	          // (bool) unboxing throws InvalidCastException if that call returns a non-bool, and
	          // NullReferenceException if it returns null.
	          return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty("UseChar", false), _UseChar);          
              }          
              set         
	      {             
	          // The comparison is against the raw field, not the getter's result, so a write equal
	          // to _UseChar is skipped even when the getter currently reports something else.
	          if (_UseChar != value)
	          {
	              if (ChangeObjectDetail(_UseChar,value)) SetChanged("UseChar", _UseChar,value);
	              _UseChar = value;
	          }             
              }      
	}	

        #endregion 
        public override void InitProperty()	
	{
	        #region 변수초기화
		// These resets bypass the setters, so SetChanged does not fire for them.
		_Display = null;		
		_Data = null;		
		_UseChar = false;		
		ClearChanged();
        #endregion 
	}	

        #region 외부 속성 관련 사항

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CharSetting));
        }        
        #endregion 
    }
}
#pragma warning restore 1591
