/*
 * Holds the settings for an XY graph and the data it draws, as an object whose property changes
 * are tracked. The saved settings are the graphics layer, the X and Y keys, the axis and the line
 * format. Each setter reports changes to the base class through ChangeObjectDetail and SetChanged.
 * The plotted values, their ranges and the target bar are public fields that are never serialized.
 * InitProperty resets without recording changes, and MakeProperty fills AllProperty for the name
 * lookups.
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
	/// XY Graph
	/// </summary>
	#region [BD_XYGraph]
    [System.Serializable]
    [ProtoContract]
    public class BD_XYGraph : EditorCommStruct
    {
        #region [변수 선언부]

        /// <summary>
        /// From here to isSampleData, [NonSerialized] and [ProtoIgnore] keep the fields out of
        /// every serializer used here, so their contents are lost on a save and load. This class
        /// never updates the min and max values from the lists.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public BD_RangeBar TargetBar;
		[NonSerialized]
		[ProtoIgnore]
		public List<BD_DATA> ValueX = new List<BD_DATA>();
        [NonSerialized]
        [ProtoIgnore]
        public List<BD_DATA> ValueY = new List<BD_DATA>();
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
		/// These defaults must match InitProperty so that a new object and a reset object start in
		/// the same state.
		/// </summary>
		private BD_GraphicsLayer	_GraphicLayer	= null;
		private BD_Keyinfo	_KeyinfoX	= null;
		private BD_Keyinfo	_KeyinfoY	= null;
		private BD_AxisInfo	_Axis	= null;
		private Color		_LineColor=System.Drawing.Color.Black;
		private double		_LineWidth=1;
		private BD_LineDashTypes		_LineDash	= BD_LineDashTypes.Solid;

		#endregion [변수 선언부 끝]

		#region [생성자/소멸자]

		public		BD_XYGraph	()
		: base()
		{
		// 구조체 제어
			StructID			= 730;
			ProductID			= "iasm";
			StructVariable		= "BD_XYGraph";
			StructName			= "그래프-XYGraph";
			StructDescription	= "작화 XY 그래프 정보를 가지고 있는 클래스 입니다.";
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
			set
			{
				// Every setter follows the same pattern: it does nothing when the value is
				// unchanged, it records the change through SetChanged only when ChangeObjectDetail
				// approves, and it always stores the value. SetChanged runs before the assignment
				// so that it receives the old value.
				if (_GraphicLayer != value)
				{
					if (ChangeObjectDetail(_GraphicLayer, value)) {
						SetChanged("GraphicLayer", _GraphicLayer, value );
					}
					_GraphicLayer = value;
				}
			}
		}
		[Category("X축")]
		[Description("키 정보를 나타 냅니다.")]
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
		[Category("Y축")]
		[Description("키 정보를 나타냅니다.")]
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
		[Description("X,Y축의 스케일 및 눈금 정보를 나타냅니다.")]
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
		/// The color is stored as ARGB because Color cannot be a protobuf member. Loading goes
		/// through the LineColor setter, and Color.FromArgb returns an unnamed color that is not
		/// equal to a named color of the same shade.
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
		[Description("선의 대시 스타일 정보 입니다.")]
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

		#endregion [Property 끝]

		#region [초기화 및 Usermode 지원 레이어]
		/// <summary>
		/// The fields are written directly so that no change is recorded. ClearChanged then drops
		/// anything already pending.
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
			ClearChanged();
		}
		#endregion [초기화 및 Usermode 지원 레이어 끝]

		#region [각종 정의 값 얻기]
		/// <summary>
		/// AllProperty comes from SystemCOMMCODEINFO for this type, and the lookups below read it.
		/// </summary>
		protected override void MakeProperty()
		{
			AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_XYGraph));
		}
		/// <summary>
		/// propertyName 값을 찾아 TextBoxExSimple을 뱉어주며, 만약을 못 찾으면... null을 뱉어준다. 꼭 Null check를 해주세요.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
			// Both sides are normalized with ToTrimLower and the list is scanned in order, so the
			// first match wins and a later field with the same normalized name is never returned.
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
			// A miss returns "" rather than null, which looks the same as a field whose Unit is
			// empty.
			propertyName = propertyName.ToTrimLower();
			for (int a = 0; a < AllProperty.Count; a++) {
				if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
			}
			return "";
		}
		#endregion [각종 정의 값 얻기 끝]
	}
	#endregion [BD_XYGraph End]
}
