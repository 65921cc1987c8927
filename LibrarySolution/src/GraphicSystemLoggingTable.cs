/*
 * Describes one system logging table object on a graphics screen: its layer, common extended
 * settings, table format (SystemLogTableSetting), text settings, a byte logging index and a list
 * of integer reference keys. Property writes go through the shared pattern: equal values are
 * ignored, ChangeObjectDetail decides whether SetChanged records the change, and the new value is
 * stored regardless. InitProperty clears the nested objects to null, zeroes the index and builds
 * the reference-key list with a handler that reports content edits.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	/// <summary>
	/// ProtoMember tags 1 to 6 identify fields in stored data; with IsRequired each one is written
	/// even when it holds its default.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class GraphicSystemLoggingTable : GraphicsCommStruct
	{
		#region ==================== 멤버 정의 ====================
		
		private GraphicsLayer _GraphicLayer = null;
		private CommonSetting _Common = null;
		private SystemLogTableSetting _TableSetting = null;
		private CharDisplay _CharDisplay = null;
		private Byte _LoggingIndex = 0;
		private HwCommList<int> _ReferenceKeys = null;
		#endregion

		#region ==================== contructor/destructor ====================
		
		public GraphicSystemLoggingTable() : base ()
		{
			// 43298 is distinct from the IDs the other structs here use.
			this.StructID = 43298;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "GraphicSystemLoggingTable";
			this.StructName = "오브젝트 - 시스템 로깅 테이블";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Old;
			this.TableName = "";
			this.UseHistory = false;
			this.Mode = GraphicsCommMode.Editing_WPFMode;
		}
		#endregion
		#region ==================== 속성 정의 ====================
		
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
    			if (_GraphicLayer != value)
    			{
    				if (ChangeObjectDetail(_GraphicLayer, value))
    				{
  						SetChanged("GraphicLayer", _GraphicLayer, value);
					}
    				_GraphicLayer = value;
    			}
			} 
		}
		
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
    			if (_Common != value)
    			{
    				if (ChangeObjectDetail(_Common, value))
    				{
  						SetChanged("Common", _Common, value);
					}
    				_Common = value;
    			}
			} 
		}
		
		/// <summary>
		/// Holds a SystemLogTableSetting; edits inside it are recorded by that object, while
		/// replacing it here is recorded under "TableSetting".
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public SystemLogTableSetting TableSetting
		{
			get
			{
    			return _TableSetting;
			}
			set
			{
    			if (_TableSetting != value)
    			{
    				if (ChangeObjectDetail(_TableSetting, value))
    				{
  						SetChanged("TableSetting", _TableSetting, value);
					}
    				_TableSetting = value;
    			}
			} 
		}
		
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
    			if (_CharDisplay != value)
    			{
    				if (ChangeObjectDetail(_CharDisplay, value))
    				{
  						SetChanged("CharDisplay", _CharDisplay, value);
					}
    				_CharDisplay = value;
    			}
			} 
		}
		
		/// <summary>
		/// A Byte, so the index ranges from 0 to 255; InitProperty resets it to 0.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public Byte LoggingIndex
		{
			get
			{
    			return _LoggingIndex;
			}
			set
			{
    			// Values are compared as bytes; a different value is stored even if
    			// ChangeObjectDetail returns false, and then no SetChanged call is made.
    			if (_LoggingIndex != value)
    			{
    				if (ChangeObjectDetail(_LoggingIndex, value))
    				{
  						SetChanged("LoggingIndex", _LoggingIndex, value);
					}
    				_LoggingIndex = value;
    			}
			} 
		}
		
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
    			if (_ReferenceKeys != value)
    			{
    				if (ChangeObjectDetail(_ReferenceKeys, value))
    				{
  						SetChanged("ReferenceKeys", _ReferenceKeys, value);
					}
    				_ReferenceKeys = value;
    			}
			} 
		}
		#endregion

		#region ==================== method ====================
		
        /// <summary>
        /// Assigns fields directly, bypassing the setters and their change recording.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            // The table format and other nested objects are null after a reset until a caller
            // assigns them.
            _TableSetting = null;
            _CharDisplay = null;
            _LoggingIndex = 0;
            // This object is passed to the new list; lists assigned later through the
            // ReferenceKeys setter are not hooked here.
            _ReferenceKeys = new HwCommList<int>(this);
            // The same list instance is passed as both old and new value, since only its contents
            // changed.
            _ReferenceKeys.PropertiChange = (ex) =>
            {
                SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);
            };
            // Called after every field has its reset value.
            ClearChanged();
        }
		#endregion
		#region ==================== COMMCODEINFO ====================
		
    	protected override void MakeProperty()
    	{
    		AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicSystemLoggingTable));
    	}
    	#endregion
	}
}
