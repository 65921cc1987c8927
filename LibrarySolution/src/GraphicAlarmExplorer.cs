/*
 * Describes one alarm explorer object placed on a graphics screen: its layer, its common extended
 * settings, its table format (AlarmExplorerTableSetting), its text settings, a list of integer
 * reference keys and a target object ID. Each setter compares against the stored value, asks
 * ChangeObjectDetail whether to record the change, calls SetChanged if allowed and stores the
 * value in any case. InitProperty leaves every nested settings object null and creates only the
 * reference-key list, whose content changes are forwarded to SetChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	/// <summary>
	/// ProtoMember tags 1 to 6 follow the order of the properties and identify fields in stored
	/// data, so they must stay fixed.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class GraphicAlarmExplorer : GraphicsCommStruct
	{
		#region ==================== 멤버 정의 ====================
		
		private GraphicsLayer _GraphicLayer = null;
		private CommonSetting _Common = null;
		private AlarmExplorerTableSetting _Table = null;
		private CharDisplay _CharDisplay = null;
		private HwCommList<int> _ReferenceKeys = null;
		private Int32 _TargetObjectID = 0;
		#endregion

		#region ==================== contructor/destructor ====================
		
		public GraphicAlarmExplorer() : base ()
		{
			// 43300 sits next to 43301, which AlarmExplorerTableSetting uses; IDs stay distinct
			// across these structs.
			this.StructID = 43300;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "GraphicAlarmExplorer";
			this.StructName = "오브젝트 - 알람탐색기";
			this.StructDescription = "";
			// Version is 8 here, while the other structs in this set use 1.
			this.Version = 8;
			this.UseDBAutomation = HwDBAutomation.Old;
			this.TableName = "";
			this.UseHistory = false;
			// Mode is set on this graphic object and on GraphicSystemLoggingTable, but not on the
			// plain settings structs.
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
		/// Holds an AlarmExplorerTableSetting, whose own setters record changes to its fields;
		/// replacing the whole object here is recorded under "Table".
		/// </summary>
		[Category("")]
		[Description("[표서식]탭 설정정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public AlarmExplorerTableSetting Table
		{
			get
			{
    			return _Table;
			}
			set
			{
    			if (_Table != value)
    			{
    				if (ChangeObjectDetail(_Table, value))
    				{
  						SetChanged("Table", _Table, value);
					}
    				_Table = value;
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
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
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
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public Int32 TargetObjectID
		{
			get
			{
    			return _TargetObjectID;
			}
			set
			{
    			// An equal ID is ignored. A different one is stored even when ChangeObjectDetail
    			// returns false, in which case no SetChanged call is made.
    			if (_TargetObjectID != value)
    			{
    				if (ChangeObjectDetail(_TargetObjectID, value))
    				{
  						SetChanged("TargetObjectID", _TargetObjectID, value);
					}
    				_TargetObjectID = value;
    			}
			} 
		}
		#endregion

		#region ==================== method ====================
		
        /// <summary>
        /// Writes fields directly, so none of these resets goes through ChangeObjectDetail or
        /// SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            // Table, Common, CharDisplay and GraphicLayer stay null after a reset, so code reading
            // them must handle null until they are assigned.
            _Table = null;
            _CharDisplay = null;
            // Only list this method creates; a list assigned later through ReferenceKeys gets no
            // PropertiChange handler from this class.
            _ReferenceKeys = new HwCommList<int>(this);
            // Content edits keep the same list instance, so it is passed as both old and new
            // value; the handler reads the field at call time.
            _ReferenceKeys.PropertiChange = (ex) =>
            {
                SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);
            };
            _TargetObjectID = 0;
            // Runs after all fields have been reset.
            ClearChanged();
        }
		#endregion
		#region ==================== COMMCODEINFO ====================
		
    	protected override void MakeProperty()
    	{
    		AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicAlarmExplorer));
    	}
    	#endregion
	}
}
