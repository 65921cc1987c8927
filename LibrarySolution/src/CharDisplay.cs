/*
 * Describes how characters are drawn: a font kind, plus optional vector-font, bitmap-font and
 * blink sub-objects that stay null until assigned. Each setter skips equal values, asks
 * ChangeObjectDetail, records the old and new values with SetChanged under the property name, and
 * then stores the value. InitProperty returns every field to its declared default and then calls
 * ClearChanged.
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
    public class CharDisplay: HwCommStruct
    {
        #region 변수자동생성
	
        /// <summary>
        /// Vector is both the field default and the value InitProperty restores, so the two must be
        /// kept in step.
        /// </summary>
        FontTypes _FontType = FontTypes.Vector;	
	
	VectorFontDisplay _VectorFont = null;	
	BitmapFontDisplay _BitmapFont = null;	
	BlinkSetting _Blink = null;	
        #endregion 

        #region 생성자

        public CharDisplay()	
	{		
		this.StructID = 43403;		
		this.ProductID = "SmartDesigner";		
		this.StructVariable = "CharDisplay";		
		this.StructName = "주요 공통 블록 - 문자서식 설정";		
		this.StructDescription = "";		
		this.Version = 1;	
	}

        #endregion 

        #region 사용자 속성 정의

        /// <summary>
        /// Protobuf tags 1 to 4 identify these members in stored data and must not be renumbered.
        /// IsRequired makes protobuf-net write the value even when it equals the default, for
        /// example FontTypes.Vector.
        /// </summary>
        [Category(""), Description("폰트 종류(벡터, 비트맵)"), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
	public FontTypes FontType
	{		        
              get 
	      {             
	          return _FontType;          
              }          
              set         
	      {             
	          if (_FontType != value)
	          {
	              // The name given to SetChanged is a string literal, so renaming the property
	              // means updating this string by hand.
	              if (ChangeObjectDetail(_FontType,value)) SetChanged("FontType", _FontType,value);
	              _FontType = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
	public VectorFontDisplay VectorFont
	{		        
              get 
	      {             
	          return _VectorFont;          
              }          
              set         
	      {             
	          if (_VectorFont != value)
	          {
	              if (ChangeObjectDetail(_VectorFont,value)) SetChanged("VectorFont", _VectorFont,value);
	              _VectorFont = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
	public BitmapFontDisplay BitmapFont
	{		        
              get 
	      {             
	          return _BitmapFont;          
              }          
              set         
	      {             
	          if (_BitmapFont != value)
	          {
	              if (ChangeObjectDetail(_BitmapFont,value)) SetChanged("BitmapFont", _BitmapFont,value);
	              _BitmapFont = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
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

	#endregion 
        public override void InitProperty()	
	{
	        #region 변수초기화
		_FontType = FontTypes.Vector;		
		_VectorFont = null;		
		_BitmapFont = null;		
		_Blink = null;	
        // ClearChanged runs last, so the resets above leave no pending changes.
        ClearChanged();
        #endregion 
	}	

        #region 외부 속성 관련 사항

        protected override void MakeProperty()
        {
            // typeof names this exact class, so a copy of this class made for a new struct must
            // change it.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CharDisplay));
        }        
        #endregion 
    }
}
#pragma warning restore 1591
