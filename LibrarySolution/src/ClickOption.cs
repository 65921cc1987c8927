/*
 * Stores click options: a minimum-click-time switch with its integer time, and a
 * confirmation-window switch with an integer auto-hide value. Besides the identity fields, the
 * constructor sets the base's UseDBAutomation to None, TableName to empty and UseHistory to false.
 * Setters follow the shared pattern: skip equal values, ask ChangeObjectDetail, log with
 * SetChanged, then store. InitProperty restores the false and zero defaults and clears tracking.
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
    public class ClickOption: HwCommStruct
    {
	public ClickOption()	
	{		
		this.StructID = 43402;		
		this.ProductID = "SmartDesigner";		
		this.StructVariable = "ClickOption";		
		this.StructName = "주요 공통 블록 - 클릭옵션";		
		this.StructDescription = "";		
		this.Version = 1;		
		this.UseDBAutomation = HwDBAutomation.None;		
		this.TableName = "";		
		this.UseHistory = false;	
	}

        #region 변수자동생성
	/// <summary>
	/// The field initializers and InitProperty both use false and 0, so a new default must be
	/// written in both places.
	/// </summary>
	bool _UseMinClickTime = false;	
	int _MinClickTime = 0;	
	bool _ConfirmWindow = false;	
	int _ConfirmWindowAutoHide = 0;	
        #endregion 

        #region 사용자 속성 정의

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
	public bool UseMinClickTime
	{		        
              get 
	      {             
	          return _UseMinClickTime;          
              }          
              set         
	      {             
	          if (_UseMinClickTime != value)
	          {
	              if (ChangeObjectDetail(_UseMinClickTime,value)) SetChanged("UseMinClickTime", _UseMinClickTime,value);
	              _UseMinClickTime = value;
	          }             
              }      
	}	

        /// <summary>
        /// No range check is made: negative or very large values are stored as given, and this
        /// class fixes no unit. UseMinClickTime is not consulted, so a time is kept even when the
        /// switch is off.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
	public int MinClickTime
	{		        
              get 
	      {             
	          return _MinClickTime;          
              }          
              set         
	      {             
	          if (_MinClickTime != value)
	          {
	              if (ChangeObjectDetail(_MinClickTime,value)) SetChanged("MinClickTime", _MinClickTime,value);
	              _MinClickTime = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
	public bool ConfirmWindow
	{		        
              get 
	      {             
	          return _ConfirmWindow;          
              }          
              set         
	      {             
	          if (_ConfirmWindow != value)
	          {
	              if (ChangeObjectDetail(_ConfirmWindow,value)) SetChanged("ConfirmWindow", _ConfirmWindow,value);
	              _ConfirmWindow = value;
	          }             
              }      
	}	

        /// <summary>
        /// Like MinClickTime, this value is accepted without bounds and stored whether or not
        /// ConfirmWindow is true; the default is 0.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
	public int ConfirmWindowAutoHide
	{		        
              get 
	      {             
	          return _ConfirmWindowAutoHide;          
              }          
              set         
	      {             
	          if (_ConfirmWindowAutoHide != value)
	          {
	              if (ChangeObjectDetail(_ConfirmWindowAutoHide,value)) SetChanged("ConfirmWindowAutoHide", _ConfirmWindowAutoHide,value);
	              _ConfirmWindowAutoHide = value;
	          }             
              }      
	}	

        #endregion 
        public override void InitProperty()	
	{
	        #region 변수초기화
		_UseMinClickTime = false;		
		_MinClickTime = 0;		
		_ConfirmWindow = false;		
		_ConfirmWindowAutoHide = 0;     
		// ClearChanged follows the resets, so an object that has just been initialized reports no
		// changes.
		ClearChanged();
                #endregion 
	}	

        #region 외부 속성 관련 사항

        protected override void MakeProperty()
        {
            // Property metadata is looked up by typeof(ClickOption), which ties AllProperty to
            // this exact class.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ClickOption));
        }        
        #endregion 
    }
}
#pragma warning restore 1591
