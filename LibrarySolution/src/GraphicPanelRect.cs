/*
 * Holds the serializable settings of a rectangular bar-graph object: its layer, its common
 * extended settings and its device address, plus the ruler (scale) area, the bar and background
 * fills, the fill and start directions, and blinking. Every public setter runs the same steps in
 * order. It returns early when the value is unchanged and asks ChangeObjectDetail whether the
 * change counts. If so, it records the change with SetChanged and then stores the value. Colors
 * are persisted as ARGB integers through private properties. InitProperty resets every field
 * directly and then clears the change record, and MakeProperty fills AllProperty from this type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Media;
using sydetro.Type;
using LibrarySolution;
namespace LibrarySolution
{
    /// <summary>
    /// 사각 패널 컨트롤
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class GraphicPanelRect: GraphicsCommStruct
    {
        /// <summary>
        /// 컨트롤을 표시할 레이어
        /// </summary>     
        private GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// Numbers 1 to 20 in the ProtoMember attributes identify each setting in stored protobuf
        /// data, so they must stay unique and must not be renumbered. IsRequired makes protobuf-net
        /// write the value even when it equals its default.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set 
            {                
                // Reference-type settings are compared with the != operator, so assigning the
                // instance already held returns here without any change tracking.
                if(_GraphicLayer != value)
                {
                    // The field is assigned whether ChangeObjectDetail returns true or false; only
                    // the SetChanged call depends on it. SetChanged is given the old value before
                    // the assignment, so these two steps cannot be swapped.
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }                
            }
        }
        /// <summary>
        /// 보안, 인터락, 옵셋, 스크립트
        /// </summary>     
        private CommonSetting _Common = null;
        /// <summary>
        /// Same guard-then-record pattern as GraphicLayer. The field starts null and InitProperty
        /// leaves it null, so code reading Common must allow for no settings object.
        /// </summary>
        [Category(""), Description("확장설정 - 보안,인터락,옵셋,스크립트"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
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
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }                
            }
        }
        /// <summary>
        /// 주소, 크기, 타입, 최대/최소
        /// </summary>     
        private NumberTranser _Address = null;
        /// <summary>
        /// Per the description, the NumberTranser carries the device address together with its
        /// size, type, minimum and maximum. It is null until assigned, both from the initializer
        /// and after InitProperty.
        /// </summary>
        [Category(""), Description("디바이스 주소, 크기, 형태, 최소값, 최대값"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public NumberTranser Address
        {
            get
            {
                return _Address;
            }
            set 
            {                
                if (_Address != value)
                {
                    if (ChangeObjectDetail(_Address, value))
                        SetChanged("Address", _Address, value);
                    _Address = value;
                }                
            }
        }
        /// <summary>
        /// 눈금영역 비율
        /// </summary>     
        private byte _RullerAxis_Rate = 25;
        /// <summary>
        /// The description gives the scale area as 0 to 100 percent of the object, but this setter
        /// accepts any byte from 0 to 255 and does not clamp it. With the default of 25, a quarter
        /// of the object area is meant for the scale.
        /// </summary>
        [Category(""), Description("오브젝트 전체 영역에서 눈금영역에 해당하는 비율을 설정합니다. 0 ~100%"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public byte RullerAxis_Rate
        {
            get
            {
                return _RullerAxis_Rate;
            }
            set 
            {                
                // Value-type settings are compared with Equals rather than !=. For a byte this is
                // plain numeric equality, so setting 25 again when 25 is stored does nothing.
                if (!_RullerAxis_Rate.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_Rate, value))
                        SetChanged("RullerAxis_Rate", _RullerAxis_Rate, value);
                    _RullerAxis_Rate = value;
                }                
            }
        } 
        /// <summary>
        /// 눈금영역 여백
        /// </summary>     
        private byte _RullerAxis_Margin = 100;
        /// <summary>
        /// Defaults to 100 both here and in InitProperty. The setter applies no range check, so
        /// every byte value is stored as given.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public byte RullerAxis_Margin
        {
            get
            {
                return _RullerAxis_Margin;
            }
            set 
            {                
                if (!_RullerAxis_Margin.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_Margin, value))
                        SetChanged("RullerAxis_Margin", _RullerAxis_Margin, value);
                    _RullerAxis_Margin = value;
                }                
            }
        } 
        /// <summary>
        /// Defaults to true, and InitProperty restores true, so a freshly reset object has the
        /// ruler switched on.
        /// </summary>
        private bool _RullerAxis_UseRuller = true;
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public bool RullerAxis_UseRuller
        {
            get
            {
                return _RullerAxis_UseRuller;
            }
            set 
            {                
                if (!_RullerAxis_UseRuller.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_UseRuller, value))
                        SetChanged("RullerAxis_UseRuller", _RullerAxis_UseRuller, value);
                    _RullerAxis_UseRuller = value;
                }                
            }
        } 
        /// <summary>
        /// 눈금색상
        /// </summary>     
        private System.Drawing.Color _RullerAxis_RullerColor = System.Drawing.Color.Black;
        /// <summary>
        /// The public Color has no protobuf field of its own. This private int carries it as field
        /// 7 by packing alpha, red, green and blue into one 32-bit value with ToArgb; opaque black,
        /// for example, becomes 0xFF000000.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        private int RullerAxis_RullerColorSerialized
        {
            get { return RullerAxis_RullerColor.ToArgb(); }
            // Loading assigns through the public property rather than the field, so a restored
            // color goes through the same equality check, ChangeObjectDetail and SetChanged path
            // as an edit.
            set { RullerAxis_RullerColor = System.Drawing.Color.FromArgb(value); }
        }
        /// <summary>
        /// This property has no ProtoMember attribute, so it is written only through
        /// RullerAxis_RullerColorSerialized.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        public System.Drawing.Color RullerAxis_RullerColor
        {
            get
            {
                return _RullerAxis_RullerColor;
            }
            set 
            {                
                // Color.Equals compares the name and state as well as the ARGB value. A color
                // rebuilt by FromArgb has no known-color name, so it is not Equal to the named
                // Color.Black default even when the ARGB values match.
                if (!_RullerAxis_RullerColor.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_RullerColor, value))
                        SetChanged("RullerAxis_RullerColor", _RullerAxis_RullerColor, value);
                    _RullerAxis_RullerColor = value;
                }                
            }
        }  
        /// <summary>
        /// 눈금 갯수
        /// </summary>     
        private byte _RullerAxis_Count = 10;
        /// <summary>
        /// Defaults to 10 divisions. Zero is accepted like any other byte value, because this
        /// setter does no validation.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public byte RullerAxis_Count
        {
            get
            {
                return _RullerAxis_Count;
            }
            set 
            {                
                if (!_RullerAxis_Count.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_Count, value))
                        SetChanged("RullerAxis_Count", _RullerAxis_Count, value);
                    _RullerAxis_Count = value;
                }                
            }
        }
        /// <summary>
        /// 눈금영역 채우기 설정
        /// </summary>     
        private FillSetting _RullerAxis_Background = null;
        /// <summary>
        /// Starts null. Unlike the lists in the word-message object, InitProperty does not create
        /// an instance here, so the fill stays null until it is assigned.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public FillSetting RullerAxis_Background
        {
            get
            {
                return _RullerAxis_Background;
            }
            set 
            {                
                if (_RullerAxis_Background != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Background, value))
                        SetChanged("RullerAxis_Background", _RullerAxis_Background, value);
                    _RullerAxis_Background = value;
                }                
            }
        }  
        /// <summary>
        /// 눈금 굵기
        /// </summary>     
        private double _RullerAxis_Thickness = 2.0d;
        /// <summary>
        /// Compared with != because a double is a value type. NaN is never equal to itself, so
        /// assigning NaN always passes the guard and reaches ChangeObjectDetail.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public double RullerAxis_Thickness
        {
            get
            {
                return _RullerAxis_Thickness;
            }
            set 
            {                
                if (_RullerAxis_Thickness != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Thickness, value))
                        SetChanged("RullerAxis_Thickness", _RullerAxis_Thickness, value);
                    _RullerAxis_Thickness = value;
                }                
            }
        }  
        /// <summary>
        /// Axis [상/하]
        /// </summary>     
        private TrendXaxisDirect _RullerAxis_isAxisTop = TrendXaxisDirect.ToptoBottom;
        /// <summary>
        /// Defaults to TrendXaxisDirect.ToptoBottom, the same value InitProperty uses; the enum's
        /// Equals decides whether a change is recorded.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        public TrendXaxisDirect RullerAxis_isAxisTop
        {
            get
            {
                return _RullerAxis_isAxisTop;
            }
            set 
            {                
                if (!_RullerAxis_isAxisTop.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_isAxisTop, value))
                        SetChanged("RullerAxis_isAxisTop", _RullerAxis_isAxisTop, value);
                    _RullerAxis_isAxisTop = value;
                }                
            }
        } 
        /// <summary>
        /// Axis [좌/우]
        /// </summary>     
        private TrendYaxisDirect _RullerAxis_isAxisLeft = TrendYaxisDirect.LeftToRight;
        /// <summary>
        /// Defaults to TrendYaxisDirect.LeftToRight in both the initializer and InitProperty.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(12, IsRequired = true)]
        public TrendYaxisDirect RullerAxis_isAxisLeft
        {
            get
            {
                return _RullerAxis_isAxisLeft;
            }
            set 
            {                
                if (!_RullerAxis_isAxisLeft.Equals(value))
                {
                    if (ChangeObjectDetail(_RullerAxis_isAxisLeft, value))
                        SetChanged("RullerAxis_isAxisLeft", _RullerAxis_isAxisLeft, value);
                    _RullerAxis_isAxisLeft = value;
                }                
            }
        }  
        /// <summary>
        /// 그래프 표시영역 채우기 설정
        /// </summary>     
        private FillSetting _Bar_Fill = null;
        /// <summary>
        /// Fill for the graph display area; it stays null until assigned, including after
        /// InitProperty.
        /// </summary>
        [Category(""), Description("그래프 표시영역 채우기 설정"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(13, IsRequired = true)]
        public FillSetting Bar_Fill
        {
            get
            {
                return _Bar_Fill;
            }
            set 
            {                
                if (_Bar_Fill != value)
                {
                    if (ChangeObjectDetail(_Bar_Fill, value))
                        SetChanged("Bar_Fill", _Bar_Fill, value);
                    _Bar_Fill = value;
                }                
            }
        }  
        /// <summary>
        /// 그래프 표시영역 테두리 색상
        /// </summary>     
        private System.Drawing.Color _Bar_BorderColor = System.Drawing.Color.Black;
        /// <summary>
        /// Carries Bar_BorderColor as protobuf field 14 in the same packed ARGB form as the ruler
        /// color. The setter goes through the public property, so a load is tracked like an edit.
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired = true)]
        private int Bar_BorderColorSerialized
        {
            get { return Bar_BorderColor.ToArgb(); }
            set { Bar_BorderColor = System.Drawing.Color.FromArgb(value); }
        }
        [Category(""), Description("그래프 표시영역 테두리 색상"), Localizable(true), Browsable(true)]
        public System.Drawing.Color Bar_BorderColor
        {
            get
            {
                return _Bar_BorderColor;
            }
            set 
            {                
                if (!_Bar_BorderColor.Equals(value))
                {
                    if (ChangeObjectDetail(_Bar_BorderColor, value))
                        SetChanged("Bar_BorderColor", _Bar_BorderColor, value);
                    _Bar_BorderColor = value;
                }                
            }
        }
        /// <summary>
        /// 그래프 표시영역 테두리 사용
        /// </summary>     
        private bool _Bar_UseBorder = false;
        /// <summary>
        /// Off by default in both the initializer and InitProperty, and stored independently of
        /// Bar_BorderColor.
        /// </summary>
        [Category(""), Description("그래프 표시영역 테두리 사용여부"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        public bool Bar_UseBorder
        {
            get
            {
                return _Bar_UseBorder;
            }
            set 
            {                
                if (!_Bar_UseBorder.Equals(value))
                {
                    if (ChangeObjectDetail(_Bar_UseBorder, value))
                        SetChanged("Bar_UseBorder", _Bar_UseBorder, value);
                    _Bar_UseBorder = value;
                }                
            }
        }  
        /// <summary>
        /// 그래프 표시영역 바탕 채우기 설정
        /// </summary>     
        private FillSetting _Back_Fill = null;
        /// <summary>
        /// Background fill of the graph area, separate from Bar_Fill and from
        /// RullerAxis_Background; all three start null.
        /// </summary>
        [Category(""), Description("그래프 표시영역 바탕채우기 설정"), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        public FillSetting Back_Fill
        {
            get
            {
                return _Back_Fill;
            }
            set 
            {                
                if (_Back_Fill != value)
                {
                    if (ChangeObjectDetail(_Back_Fill, value))
                        SetChanged("Back_Fill", _Back_Fill, value);
                    _Back_Fill = value;
                }                
            }
        }  
        /// <summary>
        /// 막대 채움 방향
        /// </summary>     
        private BarGraphFillDirection _Direct_Fill = BarGraphFillDirection.UpDown;
        /// <summary>
        /// Defaults to BarGraphFillDirection.UpDown, which InitProperty restores.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(17, IsRequired = true)]
        public BarGraphFillDirection Direct_Fill
        {
            get
            {
                return _Direct_Fill;
            }
            set 
            {                
                if (!_Direct_Fill.Equals(value))
                {
                    if (ChangeObjectDetail(_Direct_Fill, value))
                        SetChanged("Direct_Fill", _Direct_Fill, value);
                    _Direct_Fill = value;
                }                
            }
        }
        /// <summary>
        /// 하단에서 막대 시작 상/하
        /// </summary>     
        private TrendXaxisDirect _Direct_BarFromBottom = TrendXaxisDirect.ToptoBottom;
        /// <summary>
        /// Uses the same TrendXaxisDirect type and default as RullerAxis_isAxisTop but is stored
        /// and tracked separately, so changing one does not change the other.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(18, IsRequired = true)]
        public TrendXaxisDirect Direct_BarFromBottom
        {
            get
            {
                return _Direct_BarFromBottom;
            }
            set 
            {                
                if (!_Direct_BarFromBottom.Equals(value))
                {
                    if (ChangeObjectDetail(_Direct_BarFromBottom, value))
                        SetChanged("Direct_BarFromBottom", _Direct_BarFromBottom, value);
                    _Direct_BarFromBottom = value;
                }                
            }
        } 
        /// <summary>
        /// 우측에서 막대 시작 좌/우
        /// </summary>     
        private TrendYaxisDirect _Direct_BarFromRight = TrendYaxisDirect.LeftToRight;
        /// <summary>
        /// Shares the TrendYaxisDirect type and LeftToRight default with RullerAxis_isAxisLeft, but
        /// has its own field and protobuf number 19.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(19, IsRequired = true)]
        public TrendYaxisDirect Direct_BarFromRight
        {
            get
            {
                return _Direct_BarFromRight;
            }
            set 
            {                
                if (!_Direct_BarFromRight.Equals(value))
                {
                    if (ChangeObjectDetail(_Direct_BarFromRight, value))
                        SetChanged("Direct_BarFromRight", _Direct_BarFromRight, value);
                    _Direct_BarFromRight = value;
                }                
            }
        }
        /// <summary>
        /// 깜빡임 
        /// </summary>     
        private BlinkSetting _RullerAxis_Blink = null;
        /// <summary>
        /// Field number 20, the highest number in this contract; a new setting needs a number not
        /// yet used.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public BlinkSetting RullerAxis_Blink
        {
            get
            {
                return _RullerAxis_Blink;
            }
            set 
            {                
                if (_RullerAxis_Blink != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Blink, value))
                        SetChanged("RullerAxis_Blink", _RullerAxis_Blink, value);
                    _RullerAxis_Blink = value;
                }                
            }
        }
        /// <summary>
        /// Sets the fixed metadata that identifies this object kind to the base type. Property
        /// defaults come from the field initializers, because the constructor does not call
        /// InitProperty.
        /// </summary>
        public GraphicPanelRect()
        {
            StructID = 43277;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicPanelRect";
            StructName = "오브젝트 - 그래프 - 막대";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Uninsert;
            TableName = "";
            UseHistory = false;
            // Marks new instances as being in the WPF editing mode of GraphicsCommMode.
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
        #region 프로퍼티 초기화
        /// <summary>
        /// Writes the backing fields directly instead of going through the setters, so the reset
        /// itself creates no SetChanged records. The values repeat the field initializers, so a
        /// default changed in one place must be changed in the other.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Address = null;
            _RullerAxis_Rate = 25;
            _RullerAxis_Margin = 100;
            _RullerAxis_UseRuller = true;
            _RullerAxis_RullerColor = System.Drawing.Color.Black;
            _RullerAxis_Count = 10;
            _RullerAxis_Background = null;
            _RullerAxis_Thickness = 2.0d;
            _RullerAxis_isAxisTop = TrendXaxisDirect.ToptoBottom;
            _RullerAxis_isAxisLeft = TrendYaxisDirect.LeftToRight;
            _Bar_Fill = null;
            _Bar_BorderColor = System.Drawing.Color.Black;
            _Bar_UseBorder = false;
            _Back_Fill = null;
            _Direct_Fill = BarGraphFillDirection.UpDown;
            _Direct_BarFromBottom = TrendXaxisDirect.ToptoBottom;
            _Direct_BarFromRight = TrendYaxisDirect.LeftToRight;
            _RullerAxis_Blink = null;
            // Runs after every field is reset, so the object ends holding defaults with an empty
            // change record.
            ClearChanged();
        }
        #endregion
        #region 프로퍼티 만들기
        protected override void MakeProperty()
        {
            // Passes this concrete type, so the property list stored in AllProperty is built from
            // GraphicPanelRect's own members.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicPanelRect));
        }
        #endregion
    }
}
