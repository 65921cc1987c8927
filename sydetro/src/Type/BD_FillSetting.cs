/*
 * Holds how an object's area is filled: a FillMode plus the settings for each kind of fill. These
 * are a single colour, gradient points and colours, a BD_PatternSetting, and an image path with
 * layout and opacity. All of them are stored side by side, and nothing here clears the settings of
 * the other modes when FillMode changes. Setters follow the HwCommStruct pattern of skipping
 * unchanged values, letting ChangeObjectDetail decide whether SetChanged records the edit, and
 * then storing the value. InitProperty resets the fields, builds the gradient point list with a
 * change callback and clears the records; the lookups search AllProperty as filled by
 * MakeProperty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]    
    public class BD_FillSetting : HwCommStruct
    {
        public BD_FillSetting()
            : base()
        {
            StructID = 450;
            ProductID = "iasm";

            StructVariable = "BD_FillSetting";
            StructName = "채우기 정보";
            StructDescription = "객체의 채우기 정보를 가지고 있는 클래스 입니다.";

            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        #region FillMode

        private BD_FillMode _FillMode = BD_FillMode.None;

        [Category("기본")]
        [Description("채우기 종류를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public BD_FillMode FillMode
        {
            get { return _FillMode; }
            set
            {
                // FillMode uses protobuf tag 1, the only tag below ten in this class. Tags must
                // keep their numbers for stored data to read back into the same properties.
                if (_FillMode != value)
                {
                    if (ChangeObjectDetail(_FillMode, value))
                        SetChanged("FillMode", this._FillMode, value);

                    this._FillMode = value;
                }
            }
        }

        #endregion

        #region FillColor

        private Color _FillColor = Color.Black;

        [Category("단색")]
        [Description("채우기 종류가 단색 일때 색상을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color FillColor
        {
            get { return _FillColor; }
            set
            {
                if (_FillColor != value)
                {
                    if (ChangeObjectDetail(_FillColor, value))
                        SetChanged("FillColor", _FillColor, value);

                    _FillColor = value;
                }
            }
        }

        /// <summary>
        /// FillColor is carried as its ARGB int under tag 10; the default Color.Black is written as
        /// -16777216.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        private int FillColorSerialized
        {
            get { return FillColor.ToArgb(); }
            set { FillColor = Color.FromArgb(value); }
        }

        #endregion

        #region GridentPoints

        /// <summary>
        /// Null until InitProperty replaces it with a list tied to this object. A list assigned
        /// through the setter does not get the PropertiChange callback set up there.
        /// </summary>
        private HwCommList<double> _GridentPoints = null;

        [Category("그라데이션")]
        [Description("채우기 종류가 그라데이션 일 경우 포인트 배열 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public HwCommList<double> GridentPoints
        {
            get { return _GridentPoints; }
            set
            {
                if (_GridentPoints != value)
                {
                    if (ChangeObjectDetail(_GridentPoints, value))
                        SetChanged("GridentPoints", _GridentPoints, value);

                    _GridentPoints = value;
                }
            }
        }

        #endregion

        #region GridentColors

        /// <summary>
        /// Starts null, and InitProperty leaves it null. No length relation to GridentPoints is
        /// enforced here.
        /// </summary>
        private Color[] _GridentColors = null;

        [Category("그라데이션")]
        [Description("채우기 종류가 그라데이션  일 경우 색상 배열 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color[] GridentColors
        {
            get { return _GridentColors; }
            set
            {
                // The guard compares array references, so writing into an element of the current
                // array never reaches this setter or records a change.
                if (_GridentColors != value)
                {
                    if (ChangeObjectDetail(_GridentColors, value))
                        SetChanged("GridentColors", _GridentColors, value);

                    _GridentColors = value;
                }
            }
        }

        /// <summary>
        /// Surrogate for the colour array: each Color becomes its ARGB int, so {Color.Black,
        /// Color.Transparent} is written as {-16777216, 16777215}.
        /// </summary>
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        private int[] GridentColorsSerialized
        {
            get
            {
                // A null array is written as null, and the setter below ignores null, so an absent
                // value leaves GridentColors as it was.
                if (GridentColors == null) return null;
                int[] _color = new int[GridentColors.Length];
                for (int i = 0; i < GridentColors.Length; i++) _color[i] = GridentColors[i].ToArgb();
                return _color;
            }
            set
            {
                if (value == null) return;

                // Assigns the new array through the setter first, which runs the change check for
                // the new reference. It then fills that same array through the getter, so the
                // decoded colours are set after the change was recorded.
                GridentColors = new Color[value.Length];
                for (int i = 0; i < value.Length; i++) GridentColors[i] = Color.FromArgb(value[i]);
            }
        }

        #endregion

        #region Pattern

        private BD_PatternSetting _Pattern = null;

        [Category("패턴")]
        [Description("채우기 종류가 패턴을 경우 패턴 정보를 나타 냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(50, IsRequired = true)]
        public BD_PatternSetting Pattern
        {
            get { return _Pattern; }
            set
            {
                if (_Pattern != value)
                {
                    if (ChangeObjectDetail(_Pattern, value))
                        SetChanged("Pattern", _Pattern, value);

                    _Pattern = value;
                }
            }
        }

        #endregion

        #region ImageLayout
        private BD_ImageLayoutMode _ImageLayout = BD_ImageLayoutMode.Fill;

        [Category("이미지")]
        [Description("채우기 종류가 이미지 일 경우에는 이미지 배치 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(60, IsRequired = true)]
        public BD_ImageLayoutMode ImageLayout
        {
            get { return _ImageLayout; }
            set
            {
                if (_ImageLayout != value)
                {
                    if (ChangeObjectDetail(_ImageLayout, value))
                        SetChanged("ImageLayout", _ImageLayout, value);

                    _ImageLayout = value;
                }
            }
        }

        #endregion

        #region ResourcePath

        private string _ResourcePath = "";

        [Category("이미지")]
        [Description("채우기 종류가 이미지 일 경우 이미지의 실제 절대 경로를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(80, IsRequired = true)]
        public string ResourcePath
        {
            get { return _ResourcePath; }
            set
            {
                if (_ResourcePath != value)
                {
                    if (ChangeObjectDetail(_ResourcePath, value))
                        SetChanged("ResourcePath", _ResourcePath, value);

                    _ResourcePath = value;
                }
            }
        }

        #endregion

        #region Opacity

        /// <summary>
        /// Defaults to 100, the top of the 0 to 100 range named in its Description. The setter does
        /// not clamp, so any int is stored.
        /// </summary>
        private int _Opacity = 100;

        [Category("이미지")]
        [Description("이미지 투명도 정보를 나타냅니다.(0~100%)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(90, IsRequired = true)]
        public int Opacity
        {
            get { return _Opacity; }
            set
            {
                if (_Opacity != value)
                {
                    if (ChangeObjectDetail(_Opacity, value))
                        SetChanged("Opacity", _Opacity, value);

                    _Opacity = value;
                }
            }
        }

        #endregion

        #region Override_Function

        /// <summary>
        /// Resets by field writes rather than through the setters, so nothing is recorded during
        /// the reset. GridentColors and Pattern go back to null, while GridentPoints gets a new
        /// list.
        /// </summary>
        public override void InitProperty()
        {
            this._FillMode = BD_FillMode.None;
            this._FillColor = Color.Black;
            this._GridentPoints = new HwCommList<double>(this);
            // When the point list raises PropertiChange, a GridentPoints change is recorded with
            // the same list as old and new value, because the reference itself does not change.
            this._GridentPoints.PropertiChange = (ex => { SetChanged("GridentPoints", _GridentPoints, _GridentPoints); });
            this._GridentColors = null;
            this._Pattern = null;
            this._ImageLayout = BD_ImageLayoutMode.Fill;
            this._ResourcePath = "";
            this._Opacity = 100;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_FillSetting));
        }

        #endregion

        /// <summary>
        /// Returns the first AllProperty entry whose Field equals propertyName once both go through
        /// ToTrimLower, or null. AllProperty must already be filled.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            return null;
        }

        /// <summary>
        /// Like GetPropertyInfo but yields the Unit, and an empty string when nothing matches.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";
        }
    }
}
