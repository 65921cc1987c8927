/*
 * Holds an object's line appearance: a use flag, colour, thickness and dash style, each tracked
 * for changes through HwCommStruct. Setters skip unchanged values, ask ChangeObjectDetail whether
 * SetChanged should record the edit, and store the value either way. The colour is serialized as
 * an ARGB int through a private surrogate. InitProperty restores the field defaults without
 * recording changes, and MakeProperty fills the AllProperty list that the two lookup methods
 * search.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    
    public class BD_LineSetting : HwCommStruct
    {
        public BD_LineSetting()
            : base()
        {
            StructID = 440;
            ProductID = "iasm";

            StructVariable = "BD_LineSetting";
            StructName = "선 모양";
            StructDescription = "객체의 선모양 정보를 가지고 있는 클래스 입니다.";

            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #region LineUse

        /// <summary>
        /// Defaults to false, and InitProperty restores the same value, so the two places must
        /// change together.
        /// </summary>
        private bool _LineUse = false;

        [Category("기본")]
        [Description("선을 사용 여부를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public bool LineUse
        {
            get { return _LineUse; }
            set
            {
                if (_LineUse != value)
                {
                    if (ChangeObjectDetail(_LineUse, value))
                        SetChanged("LineUse", _LineUse, value);

                    _LineUse = value;
                }
            }
        }

        #endregion

        #region LineColor

        private Color _LineColor = Color.Black;

        [Category("서식")]
        [Description("선 색상을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color LineColor
        {
            get { return _LineColor; }
            set
            {
                if (_LineColor != value)
                {
                    if (ChangeObjectDetail(_LineColor, value))
                        SetChanged("LineColor", _LineColor, value);

                    _LineColor = value;
                }
            }
        }

        /// <summary>
        /// protobuf-net reads and writes this private property instead of LineColor. Color.Black is
        /// written as -16777216 and comes back as Color.FromArgb(-16777216), which System.Drawing
        /// does not treat as equal to the named Color.Black, so the setter records a change.
        /// </summary>
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        private int LineColorSerialized
        {
            get { return LineColor.ToArgb(); }
            set { LineColor = Color.FromArgb(value); }
        }

        #endregion

        #region LineThickness
        /// <summary>
        /// No bound is checked, so zero or negative thickness is stored as given.
        /// </summary>
        private double _LineThickness = 1.0;
        [Category("서식")]
        [Description("선 두께를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public double LineThickness
        {
            get { return _LineThickness; }
            set
            {
                if (_LineThickness != value)
                {
                    if (ChangeObjectDetail(_LineThickness, value))
                        SetChanged("LineThickness", _LineThickness, value);

                    _LineThickness = value;
                }
            }
        }

        #endregion

        #region LineDashStyle

        private BD_LineDashTypes _LineDashStyle = BD_LineDashTypes.Solid;

        [Category("서식")]
        [Description("선 대시 종류를 나타 냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public BD_LineDashTypes LineDashStyle
        {
            get { return _LineDashStyle; }
            set
            {
                if (_LineDashStyle != value)
                {
                    if (ChangeObjectDetail(_LineDashStyle, value))
                        SetChanged("LineDashStyle", _LineDashStyle, value);

                    _LineDashStyle = value;
                }
            }
        }

        #endregion

        #region Override_Function

        /// <summary>
        /// The field writes bypass the setters, and ClearChanged then drops any earlier change
        /// records.
        /// </summary>
        public override void InitProperty()
        {
            _LineUse = false;
            _LineColor = Color.Black;
            _LineThickness = 1.0;
            _LineDashStyle = BD_LineDashTypes.Solid;

            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_LineSetting));
        }

        #endregion

        /// <summary>
        /// Returns the first AllProperty entry whose Field matches once ToTrimLower is applied to
        /// both sides, or null. AllProperty must already be filled by MakeProperty.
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
        /// Returns the Unit of the matching entry, or an empty string on a miss, which looks the
        /// same as a found entry whose Unit is empty.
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
