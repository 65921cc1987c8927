/*
 * Holds the serializable settings of one graphics layer as a HwCommStruct: identifiers, an
 * AngleInfo, a list of doubles, lists of point, line, fill, character and background settings, a
 * CommonEffect and a fixed flag. Every property setter ignores a write of an equal value, passes
 * the old and new value to ChangeObjectDetail, calls SetChanged with the property name only when
 * that returns true, and then stores the new value. InitProperty resets all fields without going
 * through the setters, creates the seven lists with this instance as owner, points each list's
 * PropertiChange back at SetChanged, and then calls ClearChanged. protobuf-net writes the fifteen
 * properties by their ProtoMember numbers, and MakeProperty asks COMMCODEINFO to fill AllProperty
 * for this type.
 */
namespace LibrarySolution
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using sydetro.Type;
    using System.Windows;

    using ProtoBuf;

    [Serializable]
    [ProtoContract]
    public class GraphicsLayer : HwCommStruct
    {
        private int _ObjectKey = 0;
        /// <summary>
        /// The Category and Description texts are empty strings. The ProtoMember number is the
        /// protobuf field tag, so renumbering a property breaks data already written; with
        /// IsRequired = true, protobuf-net writes the value even when it equals the default.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public int ObjectKey
        {
            get 
            {
                return _ObjectKey; 
            }
            set
            {
                // An equal value returns early, so assigning the current value never reaches
                // ChangeObjectDetail or SetChanged.
                if (_ObjectKey != value)
                {
                    // This call comes before the field is overwritten, so SetChanged receives the
                    // previous value as its old argument; swapping it with the assignment below
                    // would pass the new value twice.
                    if (ChangeObjectDetail(_ObjectKey, value)) SetChanged("ObjectKey", _ObjectKey, value);


                    // The field is assigned whether or not ChangeObjectDetail returned true, so a
                    // false result only suppresses the SetChanged call, never the store.
                    _ObjectKey = value;
                }
            }
        }
        private string _ObjectName = "";
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string ObjectName
        {
            get 
            {
                return _ObjectName; 
            }
            set
            {
                // For string, != compares content ordinally, so a new string instance with the
                // same characters counts as no change.
                if (_ObjectName != value)
                {
                    if (ChangeObjectDetail(_ObjectName, value)) SetChanged("ObjectName", _ObjectName, value);


                    _ObjectName = value;
                }
            }
        }
        private string _Description = "";
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string Description
        {
            get 
            {
                return _Description; 
            }
            set
            {
                if (_Description != value)
                {
                    if (ChangeObjectDetail(_Description, value)) SetChanged("Description", _Description, value);


                    _Description = value;
                }
            }
        }
        private uint _ScreenID = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public uint ScreenID
        {
            get 
            {
                return _ScreenID; 
            }
            set
            {
                if (_ScreenID != value)
                {
                    if (ChangeObjectDetail(_ScreenID, value)) SetChanged("ScreenID", _ScreenID, value);


                    _ScreenID = value;
                }
            }
        }
        private int _GroupID = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int GroupID
        {
            get 
            {
                return _GroupID; 
            }
            set
            {
                if (_GroupID != value)
                {
                    if (ChangeObjectDetail(_GroupID, value)) SetChanged("GroupID", _GroupID, value);


                    _GroupID = value;
                }
            }
        }
        /// <summary>
        /// Starts as null and InitProperty sets it back to null, so code that reads Angle has to
        /// handle null.
        /// </summary>
        private AngleInfo _Angle = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public AngleInfo Angle
        {
            get 
            {
                return _Angle; 
            }
            set
            {
                // For a class type, != is reference inequality unless AngleInfo defines its own
                // operator, so an equal-looking but separate AngleInfo instance still counts as a
                // change.
                if (_Angle != value)
                {
                    if (ChangeObjectDetail(_Angle, value)) SetChanged("Angle", _Angle, value);


                    _Angle = value;
                }
            }
        }
        /// <summary>
        /// Null at construction; InitProperty is the only code here that creates the list and
        /// attaches its PropertiChange hook.
        /// </summary>
        private HwCommList<double> _Point = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public HwCommList<double> Point
        {
            get 
            {
                return _Point; 
            }
            set
            {
                if (_Point != value)
                {
                    // A list assigned through this setter is stored as given; the PropertiChange
                    // hook is attached only to the lists that InitProperty creates.
                    if (ChangeObjectDetail(_Point, value)) SetChanged("Point", _Point, value);


                    _Point = value;
                }
            }
        }
        private HwCommList<PointSetting> _PointShape = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public HwCommList<PointSetting> PointShape
        {
            get 
            {
                return _PointShape; 
            }
            set
            {
                if (_PointShape != value)
                {
                    if (ChangeObjectDetail(_PointShape, value)) SetChanged("PointShape", _PointShape, value);


                    _PointShape = value;
                }
            }
        }
        private HwCommList<LineSetting> _FigureLine = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public HwCommList<LineSetting> FigureLine
        {
            get 
            {
                return _FigureLine; 
            }
            set
            {
                if (_FigureLine != value)
                {
                    if (ChangeObjectDetail(_FigureLine, value)) SetChanged("FigureLine", _FigureLine, value);


                    _FigureLine = value;
                }
            }
        }
        private HwCommList<FillSetting> _FigureFill = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public HwCommList<FillSetting> FigureFill
        {
            get 
            {
                return _FigureFill; 
            }
            set
            {
                if (_FigureFill != value)
                {
                    if (ChangeObjectDetail(_FigureFill, value)) SetChanged("FigureFill", _FigureFill, value);


                    _FigureFill = value;
                }
            }
        }
        private HwCommList<LineSetting> _OutLine = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public HwCommList<LineSetting> OutLine
        {
            get 
            {
                return _OutLine; 
            }
            set
            {
                if (_OutLine != value)
                {
                    if (ChangeObjectDetail(_OutLine, value)) SetChanged("OutLine", _OutLine, value);


                    _OutLine = value;
                }
            }
        }
        private HwCommList<CharSetting> _Char = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<CharSetting> Char
        {
            get 
            {
                return _Char; 
            }
            set
            {
                if (_Char != value)
                {
                    if (ChangeObjectDetail(_Char, value)) SetChanged("Char", _Char, value);


                    _Char = value;
                }
            }
        }
        private HwCommList<FillSetting> _Background = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public HwCommList<FillSetting> Background
        {
            get 
            {
                return _Background; 
            }
            set
            {
                if (_Background != value)
                {
                    if (ChangeObjectDetail(_Background, value)) SetChanged("Background", _Background, value);


                    _Background = value;
                }
            }
        }
        /// <summary>
        /// Like Angle, this stays null after InitProperty, unlike the seven list properties, which
        /// it allocates.
        /// </summary>
        private CommonEffect _FigureEffects = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public CommonEffect FigureEffects
        {
            get 
            {
                return _FigureEffects; 
            }
            set
            {
                if (_FigureEffects != value)
                {
                    if (ChangeObjectDetail(_FigureEffects, value)) SetChanged("FigureEffects", _FigureEffects, value);


                    _FigureEffects = value;
                }
            }
        }

        private bool _isFixed = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public bool isFixed
        {
            get 
            {
                // The getter does not return the field directly. It passes this instance, the
                // "isFixed" property found by GetProperty, and the field to
                // COMMDEFINE.GetPropertyValue, then casts the result to bool, so the value read
                // can differ from the one stored.
                return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty("isFixed", false), _isFixed); 
            }
            set
            {
                // The comparison uses the raw field, not the getter's result. A write can
                // therefore run the change path even when it equals what the getter reports, and
                // the reverse also holds.
                if (_isFixed != value)
                {
                    if (ChangeObjectDetail(_isFixed, value)) SetChanged("isFixed", _isFixed, value);


                    _isFixed = value;
                }
            }
        }

        /// <summary>
        /// Sets only metadata on the base structure. The property fields keep their initializer
        /// values, so all seven lists, Angle and FigureEffects are null here.
        /// </summary>
        public GraphicsLayer()
        {
            StructID = 43406;
            ProductID = "SmartDesigner";
            StructVariable = @"GraphicsLayer";
            StructName = @"주요 공통 블록 - 그래픽Layer";
            StructDescription = @"";
            Version = 11;
            UseDBAutomation = HwDBAutomation.NotUsed;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Writes the backing fields directly instead of through the setters, so none of these
        /// assignments calls ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _ObjectKey = 0;
            _ObjectName = "";
            _Description = "";
            _ScreenID = 0;
            _GroupID = 0;
            _Angle = null;
            _Point = new HwCommList<double>(this);
            // The handler ignores its argument and reports the list as both the old and the new
            // value, because the list was changed in place. It reads _Point when it fires, so it
            // reports whatever list the field holds at that moment.
            _Point.PropertiChange = (ex)=>
            {
                SetChanged("Point", _Point, _Point);
            };
            _PointShape = new HwCommList<PointSetting>(this);
            _PointShape.PropertiChange = (ex)=>
            {
                SetChanged("PointShape", _PointShape, _PointShape);
            };
            _FigureLine = new HwCommList<LineSetting>(this);
            _FigureLine.PropertiChange = (ex)=>
            {
                SetChanged("FigureLine", _FigureLine, _FigureLine);
            };
            _FigureFill = new HwCommList<FillSetting>(this);
            _FigureFill.PropertiChange = (ex)=>
            {
                SetChanged("FigureFill", _FigureFill, _FigureFill);
            };
            _OutLine = new HwCommList<LineSetting>(this);
            _OutLine.PropertiChange = (ex)=>
            {
                SetChanged("OutLine", _OutLine, _OutLine);
            };
            _Char = new HwCommList<CharSetting>(this);
            _Char.PropertiChange = (ex)=>
            {
                SetChanged("Char", _Char, _Char);
            };
            _Background = new HwCommList<FillSetting>(this);
            _Background.PropertiChange = (ex)=>
            {
                SetChanged("Background", _Background, _Background);
            };
            // FigureEffects returns to null rather than getting a new CommonEffect.
            _FigureEffects = null;
            _isFixed = false;
            // Called last, after every field has been reset and every list hook attached.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passing typeof(GraphicsLayer) makes the lookup use this concrete class, not the base
            // type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicsLayer));
        }
    }
}
