/*
 * Holds the settings of a multi-position switch object as a serializable record: the graphics
 * layer, common settings, a list of function settings and lamp options. The constructor sets the
 * fixed identity and mode fields inherited from GraphicsCommStruct. Each property setter checks
 * whether the value differs, asks ChangeObjectDetail whether to record the change through
 * SetChanged, and then stores the value. InitProperty resets every field directly, without the
 * setters, and then clears the change record. ProtoMember tags 1 to 6 set the protobuf-net field
 * numbers, so existing numbers must stay as they are.
 */
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using sydetro.Type;
using sydetro.Base;
using ProtoBuf;
using System.Xml.Serialization;

namespace LibrarySolution
{
	[Serializable()]
	[ProtoContract()]
	public class GraphicMultiSwitch : GraphicsCommStruct
	{
		private GraphicsLayer _GraphicLayer = null;
		private CommonSetting _Common = null;
		/// <summary>
		/// Stays null from this initializer until InitProperty replaces it with a list owned by
		/// this object.
		/// </summary>
		private HwCommList<FunctionObjectSetting> _FunctionSetting = null;
		private bool _UseLamp = false;
		private BoolCondition _LampCondition = null;
		private bool _IsDownTiming = false;

		public GraphicMultiSwitch()
		{
			StructID = 43266;
			ProductID = "SmartDesigner";
			StructVariable = "GraphicMultiSwitch";
			StructName = "오브젝트 - 스위치 - 다중";
			StructDescription = "";
			Version = 3;
       		        UseDBAutomation = HwDBAutomation.Use;
		        TableName = "";
			UseHistory = false;
			Mode = GraphicsCommMode.Editing_WPFMode;
		}
		#region Description
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public GraphicsLayer GraphicLayer
		{
			get { return _GraphicLayer; }
			set
			{
				if (_GraphicLayer != value)
				{
					// SetChanged runs only when ChangeObjectDetail returns true, but the field is
					// replaced whenever the != test passes. For a class type such as
					// GraphicsLayer, != compares references unless that type overloads the
					// operator, so assigning an equal but separate instance counts as a change.
					if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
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
			get { return _Common; }
			set
			{
				if (_Common != value)
				{
					if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
					_Common = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public HwCommList<FunctionObjectSetting> FunctionSetting
		{
			get { return _FunctionSetting; }
			set
			{
				if (_FunctionSetting != value)
				{
					if (ChangeObjectDetail(_FunctionSetting, value)) SetChanged("FunctionSetting", _FunctionSetting, value);
					_FunctionSetting = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public bool UseLamp
		{
			get { return _UseLamp; }
			set
			{
				if (_UseLamp != value)
				{
					if (ChangeObjectDetail(_UseLamp, value)) SetChanged("UseLamp", _UseLamp, value);
					_UseLamp = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public BoolCondition LampCondition
		{
			get 
			{
				// Lazy creation means this getter never returns null, even after InitProperty or a
				// setter has stored null. The new BoolCondition is stored without SetChanged, so
				// reading the property does not mark the object as changed.
				if (_LampCondition == null)
				{
					_LampCondition = new BoolCondition();
				}
				return _LampCondition; 
			}
			set
			{
				if (_LampCondition != value)
				{
					if (ChangeObjectDetail(_LampCondition, value)) SetChanged("LampCondition", _LampCondition, value);
					_LampCondition = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public bool IsDownTiming
		{
			get { return _IsDownTiming; }
			set
			{
				if (_IsDownTiming != value)
				{
					if (ChangeObjectDetail(_IsDownTiming, value)) SetChanged("IsDownTiming", _IsDownTiming, value);
					_IsDownTiming = value;
				}
			}
		}

		#endregion

        public override void InitProperty()
        {
			_GraphicLayer = null;
			_Common = null;
			_FunctionSetting = new HwCommList<FunctionObjectSetting>(this);
			// The list reports its own edits through this callback. The same reference goes in as
			// both old and new value because only the contents changed, not the list itself.
			_FunctionSetting.PropertiChange = ex => { SetChanged("FunctionSetting", _FunctionSetting, _FunctionSetting); };
			_UseLamp = false;
			_LampCondition = null;
			_IsDownTiming = false;


            // Runs after all fields are reset, so changes recorded before the reset are discarded
            // and the object starts with none pending.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Builds AllProperty from this concrete type, so a class copied from this one must
            // pass its own type here.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicMultiSwitch));
        }
	}
	
}
