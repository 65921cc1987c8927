/*
 * Holds the settings for a shaft-centerline graph and the data it draws, as an object whose
 * property changes are tracked. The saved settings are the graphics layer, the X and Y keys, the
 * axis, the line format, the reference mode and point, the boundary options and a scale for each
 * axis. Each property setter reports changes to the base class through ChangeObjectDetail and
 * SetChanged. The plotted values, their ranges and the target bar are public fields that are never
 * serialized. InitProperty resets the settings without recording changes. MakeProperty loads the
 * property metadata into AllProperty, which the two lookup methods search by normalized name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Media.Animation;
using ProtoBuf;

namespace sydetro.Type
{
	/// <summary>
	/// ShaftCenterLine 그래프
	/// </summary>
	#region [BD_ShaftCenterLine]
    [System.Serializable]
    [ProtoContract]
    public class BD_ShaftCenterLine : EditorCommStruct
    {
        #region [변수 선언부]

        /// <summary>
        /// The fields from here to isSampleData are kept at runtime only: [NonSerialized] keeps
        /// them out of the binary and SOAP formatters and [ProtoIgnore] keeps them out of protobuf,
        /// so none of their contents survives a save and load.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public BD_RangeBar TargetBar;
		/// <summary>
		/// ValueX is paired with ValueY below, but nothing in this class checks that the two lists
		/// have the same length or keeps them in step.
		/// </summary>
		[NonSerialized]
		[ProtoIgnore]
		public List<BD_DATA> ValueX = new List<BD_DATA>();
        [NonSerialized]
        [ProtoIgnore]
        public List<BD_DATA> ValueY = new List<BD_DATA>();
		/// <summary>
		/// This class never recalculates Ymin, Ymax, Xmin or Xmax when ValueX or ValueY change, so
		/// they stay at 0 until other code sets them.
		/// </summary>
		[NonSerialized]
		[ProtoIgnore]
		public Double Ymin = 0;
		[NonSerialized]
		[ProtoIgnore]
		public Double Ymax = 0;
		[NonSerialized]
		[ProtoIgnore]
		public Double Xmin = 0;
		[NonSerialized]
		[ProtoIgnore]
		public Double Xmax = 0;
		[NonSerialized]
		[ProtoIgnore]
		public bool isSampleData = false;

		/// <summary>
		/// These defaults must match the values that InitProperty writes back; otherwise a new
		/// object and a reset object will differ.
		/// </summary>
		private BD_GraphicsLayer	_GraphicLayer	= null;
		private BD_Keyinfo	_KeyinfoX	= null;
		private BD_Keyinfo	_KeyinfoY	= null;
		private BD_AxisInfo	_Axis	= null;
		private Color		_LineColor=System.Drawing.Color.Black;
		private double		_LineWidth=1;
		private BD_LineDashTypes		_LineDash	= BD_LineDashTypes.Solid;
		private BD_RefMode		_RefMode	= BD_RefMode.Auto;
		private float		_RefX=0;
		private float		_RefY=0;
		private bool		_UseBoundaries=false;
		private BD_BoundPos		_BoundariesPos	= BD_BoundPos.Bottom;
		private float		_XClearance=0;
		private float		_YClearance=0;
		private BD_LineSetting	_BoundariStyle	= null;
		private float		_X_SenSorScale=1;
		private float		_Y_SenSorScale=1;

		#endregion [변수 선언부 끝]

		#region [생성자/소멸자]

		/// <summary>
		/// The constructor fills in the identity and behaviour fields of the base class: struct id,
		/// product, variable name, display name, description and version, plus database mode, an
		/// empty table name, history turned off and the WPF editing mode.
		/// </summary>
		public		BD_ShaftCenterLine	()
		: base()
		{
		// 구조체 제어
			StructID			= 850;
			ProductID			= "iasm";
			StructVariable		= "BD_ShaftCenterLine";
			StructName			= "그래프-ShaftCenterLine";
			StructDescription	= "작화 ShaftCenterLine 그래프 정보를 가지고 있는 클래스 입니다.";
			Version				= 1;

		// 데이터 베이스 자동화 제어
			UseDBAutomation = HwDBAutomation.KeyPropertyDB;
			TableName 		= "";

		// History 정보 제어
			UseHistory		= false;
			Mode			= EditorCommMode.Editing_WPFMode;
		}
		#endregion [생성자/소멸자 끝]

		#region [Property 선언부]
		[Category("기본")]
		[Description("그리기 정보를 가지고 있는 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public BD_GraphicsLayer		GraphicLayer
		{
			get { return _GraphicLayer; }
			// Every setter in this class follows the same pattern: it does nothing when the value
			// is unchanged, it records the change through SetChanged only when ChangeObjectDetail
			// approves, and it stores the new value either way. SetChanged runs before the
			// assignment so that it still sees the old value. For reference types such as
			// BD_GraphicsLayer, != compares references unless that type overloads the operator.
			set
			{
				if (_GraphicLayer != value)
				{
					if (ChangeObjectDetail(_GraphicLayer, value)) {
						SetChanged("GraphicLayer", _GraphicLayer, value );
					}
					_GraphicLayer = value;
				}
			}
		}
		[Category("키")]
		[Description("X축 키 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public BD_Keyinfo		KeyinfoX
		{
			get { return _KeyinfoX; }
			set
			{
				if (_KeyinfoX != value)
				{
					if (ChangeObjectDetail(_KeyinfoX, value)) {
						SetChanged("KeyinfoX", _KeyinfoX, value );
					}
					_KeyinfoX = value;
				}
			}
		}
		[Category("키")]
		[Description("Y축 키 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public BD_Keyinfo		KeyinfoY
		{
			get { return _KeyinfoY; }
			set
			{
				if (_KeyinfoY != value)
				{
					if (ChangeObjectDetail(_KeyinfoY, value)) {
						SetChanged("KeyinfoY", _KeyinfoY, value );
					}
					_KeyinfoY = value;
				}
			}
		}
		[Category("축")]
		[Description("X,Y 및 스케일 및 눈금 정보를 나타 냅니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public BD_AxisInfo		Axis
		{
			get { return _Axis; }
			set
			{
				if (_Axis != value)
				{
					if (ChangeObjectDetail(_Axis, value)) {
						SetChanged("Axis", _Axis, value );
					}
					_Axis = value;
				}
			}
		}
		/// <summary>
		/// LineColor has no ProtoMember tag because protobuf cannot store System.Drawing.Color
		/// directly; LineColorSerialized below carries it instead.
		/// </summary>
		[Category("서식")]
		[Description("선 색상 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		public Color		LineColor
		{
			get { return _LineColor; }
			set
			{
				if (_LineColor != value)
				{
					if (ChangeObjectDetail(_LineColor, value)) {
						SetChanged("LineColor", _LineColor, value );
					}
					_LineColor = value;
				}
			}
		}
		/// <summary>
		/// The color is stored as a 32-bit ARGB int. When it is loaded, the value goes through the
		/// LineColor setter, so change tracking runs. Color.FromArgb returns an unnamed color, and
		/// Color equality counts a named color such as Color.Black as different from an unnamed one
		/// with the same ARGB. Because of that, the setter's inequality check passes after loading
		/// even when the shade is the same.
		/// </summary>
		[ProtoMember(50, IsRequired = true)]
		private int		LineColorSerialized
		{
			get { return LineColor.ToArgb(); }
			set { LineColor = System.Drawing.Color.FromArgb(value); }
		}
		[Category("서식")]
		[Description("선 두께 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(60, IsRequired = true)]
		public double		LineWidth
		{
			get { return _LineWidth; }
			set
			{
				if (_LineWidth != value)
				{
					if (ChangeObjectDetail(_LineWidth, value)) {
						SetChanged("LineWidth", _LineWidth, value );
					}
					_LineWidth = value;
				}
			}
		}
		[Category("서식")]
		[Description("대시 스타일 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(70, IsRequired = true)]
		public BD_LineDashTypes		LineDash
		{
			get { return _LineDash; }
			set
			{
				if (_LineDash != value)
				{
					if (ChangeObjectDetail(_LineDash, value)) {
						SetChanged("LineDash", _LineDash, value );
					}
					_LineDash = value;
				}
			}
		}
		/// <summary>
		/// RefMode, RefX and RefY are plain stored values; nothing in this class links the
		/// reference point to the mode.
		/// </summary>
		[Category("기본")]
		[Description("RefMode")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(80, IsRequired = true)]
		public BD_RefMode		RefMode
		{
			get { return _RefMode; }
			set
			{
				if (_RefMode != value)
				{
					if (ChangeObjectDetail(_RefMode, value)) {
						SetChanged("RefMode", _RefMode, value );
					}
					_RefMode = value;
				}
			}
		}
		[Category("기본")]
		[Description("RefX")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(90, IsRequired = true)]
		public float		RefX
		{
			get { return _RefX; }
			set
			{
				if (_RefX != value)
				{
					if (ChangeObjectDetail(_RefX, value)) {
						SetChanged("RefX", _RefX, value );
					}
					_RefX = value;
				}
			}
		}
		[Category("기본")]
		[Description("RefY")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(100, IsRequired = true)]
		public float		RefY
		{
			get { return _RefY; }
			set
			{
				if (_RefY != value)
				{
					if (ChangeObjectDetail(_RefY, value)) {
						SetChanged("RefY", _RefY, value );
					}
					_RefY = value;
				}
			}
		}
		/// <summary>
		/// The ProtoMember tags jump around (110, 111, 120, 130, 131). Tags already in use must
		/// never be reused or renumbered, or data saved earlier will load into the wrong members.
		/// </summary>
		[Category("원지름")]
		[Description("테두리 사용 여부")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(110, IsRequired = true)]
		public bool		UseBoundaries
		{
			get { return _UseBoundaries; }
			set
			{
				if (_UseBoundaries != value)
				{
					if (ChangeObjectDetail(_UseBoundaries, value)) {
						SetChanged("UseBoundaries", _UseBoundaries, value );
					}
					_UseBoundaries = value;
				}
			}
		}
		[Category("원지름")]
		[Description("BoundariesPos")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(111, IsRequired = true)]
		public BD_BoundPos		BoundariesPos
		{
			get { return _BoundariesPos; }
			set
			{
				if (_BoundariesPos != value)
				{
					if (ChangeObjectDetail(_BoundariesPos, value)) {
						SetChanged("BoundariesPos", _BoundariesPos, value );
					}
					_BoundariesPos = value;
				}
			}
		}
		[Category("원지름")]
		[Description("XClearance")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(120, IsRequired = true)]
		public float		XClearance
		{
			get { return _XClearance; }
			set
			{
				if (_XClearance != value)
				{
					if (ChangeObjectDetail(_XClearance, value)) {
						SetChanged("XClearance", _XClearance, value );
					}
					_XClearance = value;
				}
			}
		}
		[Category("원지름")]
		[Description("YClearance")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(130, IsRequired = true)]
		public float		YClearance
		{
			get { return _YClearance; }
			set
			{
				if (_YClearance != value)
				{
					if (ChangeObjectDetail(_YClearance, value)) {
						SetChanged("YClearance", _YClearance, value );
					}
					_YClearance = value;
				}
			}
		}
		[Category("원지름")]
		[Description("BoundariStyle")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(131, IsRequired = true)]
		public BD_LineSetting		BoundariStyle
		{
			get { return _BoundariStyle; }
			set
			{
				if (_BoundariStyle != value)
				{
					if (ChangeObjectDetail(_BoundariStyle, value)) {
						SetChanged("BoundariStyle", _BoundariStyle, value );
					}
					_BoundariStyle = value;
				}
			}
		}
		/// <summary>
		/// Both sensor scales default to 1 here and in InitProperty; this class only stores them
		/// and does not apply them to ValueX or ValueY.
		/// </summary>
		[Category("계산")]
		[Description("X_SenSorScale")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(140, IsRequired = true)]
		public float		X_SenSorScale
		{
			get { return _X_SenSorScale; }
			set
			{
				if (_X_SenSorScale != value)
				{
					if (ChangeObjectDetail(_X_SenSorScale, value)) {
						SetChanged("X_SenSorScale", _X_SenSorScale, value );
					}
					_X_SenSorScale = value;
				}
			}
		}
		[Category("계산")]
		[Description("Y_SenSorScale")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(150, IsRequired = true)]
		public float		Y_SenSorScale
		{
			get { return _Y_SenSorScale; }
			set
			{
				if (_Y_SenSorScale != value)
				{
					if (ChangeObjectDetail(_Y_SenSorScale, value)) {
						SetChanged("Y_SenSorScale", _Y_SenSorScale, value );
					}
					_Y_SenSorScale = value;
				}
			}
		}

		#endregion [Property 끝]

		#region [초기화 및 Usermode 지원 레이어]
		/// <summary>
		/// The fields are written directly rather than through the properties, so no change is
		/// recorded. ClearChanged then removes any changes recorded before the reset, leaving the
		/// object at its defaults with nothing pending.
		/// </summary>
		public override void InitProperty()
		{
			_GraphicLayer	= null;
			_KeyinfoX	= null;
			_KeyinfoY	= null;
			_Axis	= null;
			_LineColor=System.Drawing.Color.Black;
			_LineWidth=1;
			_LineDash	= BD_LineDashTypes.Solid;
			_RefMode	= BD_RefMode.Auto;
			_RefX=0;
			_RefY=0;
			_UseBoundaries=false;
			_BoundariesPos	= BD_BoundPos.Bottom;
			_XClearance=0;
			_YClearance=0;
			_BoundariStyle	= null;
			_X_SenSorScale=1;
			_Y_SenSorScale=1;
			ClearChanged();
		}
		#endregion [초기화 및 Usermode 지원 레이어 끝]

		#region [각종 정의 값 얻기]
		/// <summary>
		/// AllProperty is filled from SystemCOMMCODEINFO using this concrete type, and both lookup
		/// methods below depend on that list.
		/// </summary>
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ShaftCenterLine));
		}
		/// <summary>
		/// propertyName 값을 찾아 TextBoxExSimple을 뱉어주며, 만약을 못 찾으면... null을 뱉어준다. 꼭 Null check를 해주세요.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
			// The same ToTrimLower call is applied to the argument and to each Field, so both
			// sides are normalized the same way. The search is a linear scan that returns the
			// first match; if two fields normalize to the same string, the later one can never be
			// found.
			propertyName = propertyName.ToTrimLower();
			for (int a = 0; a < AllProperty.Count; a++) {
				if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
			}
			return null;
		}
		/// <summary>
		/// propertyName의 단위를 뱉어준다. 못 찾으면 "" 공백을 뱉어준다.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public string GetPropertyUnit(string propertyName)
		{
			// The lookup works exactly like GetPropertyInfo, but a miss returns "" instead of
			// null, so callers cannot tell an unknown name from a field whose Unit is empty.
			propertyName = propertyName.ToTrimLower();
			for (int a = 0; a < AllProperty.Count; a++) {
				if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
			}
			return "";
		}
		#endregion [각종 정의 값 얻기 끝]
	}
	#endregion [BD_ShaftCenterLine End]
}
