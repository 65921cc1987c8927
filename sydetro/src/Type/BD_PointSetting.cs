/*
 * Holds an object's point marker settings: a style, colour, size and use flag. Like the other
 * settings classes, it tracks edits through HwCommStruct. Each setter ignores an unchanged value,
 * lets ChangeObjectDetail decide whether SetChanged records the edit, and then stores the value.
 * The colour crosses protobuf as an ARGB int through a private surrogate, InitProperty resets
 * fields to their initializer values and clears change records, and the lookups search AllProperty
 * as built by MakeProperty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    
    public class BD_PointSetting : HwCommStruct
    {
        public BD_PointSetting()
            : base()
        {
            StructID = 430;
            ProductID = "iasm";

            StructVariable = "BD_PointSetting";
            StructName = "점 모양";
            StructDescription = "객체의 점 모양 정보를 가지고 있는 클래스 입니다.";

            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";

            UseHistory = false;
        }

        #region PointStyle
        /// <summary>
        /// Defaults to None. The setter compares the whole enum value, so any difference is
        /// recorded as one change of PointStyle.
        /// </summary>
        private BD_PointStyleFlag _PointStyle = BD_PointStyleFlag.None;

        [Category("모양")]
        [Description("점 모양 종류를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public BD_PointStyleFlag PointStyle
        {
            get { return _PointStyle; }
            set
            {
                if (_PointStyle != value)
                {
                    if (ChangeObjectDetail(_PointStyle, value))
                        SetChanged("PointStyle", _PointStyle, value);

                    _PointStyle = value;
                }
            }
        }

        #endregion

        #region PointColor

        private Color _PointColor = Color.Black;
        [Category("서식")]
        [Description("점 색상을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color PointColor
        {
            get { return _PointColor; }
            set
            {
                if (_PointColor != value)
                {
                    if (ChangeObjectDetail(_PointColor, value))
                        SetChanged("PointColor", _PointColor, value);

                    _PointColor = value;
                }
            }
        }

        /// <summary>
        /// ARGB surrogate for PointColor under tag 20. Its setter goes through PointColor, so
        /// decoding gets the same change check as an assignment from code.
        /// </summary>
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        private int PointColorSerialized
        {
            get { return PointColor.ToArgb(); }
            set { PointColor = Color.FromArgb(value); }
        }

        #endregion

        #region PointSize
        /// <summary>
        /// Defaults to 10.0, matching InitProperty; no range check is applied.
        /// </summary>
        private double _PointSize = 10.0;
        [Category("기본")]
        [Description("점 크기")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public double PointSize
        {
            get { return _PointSize; }
            set
            {
                if (_PointSize != value)
                {
                    if (ChangeObjectDetail(_PointSize, value))
                        SetChanged("PointSize", _PointSize, value);

                    _PointSize = value;
                }
            }
        }

        #endregion

        #region Used
        /// <summary>
        /// Defaults to false, which InitProperty restores.
        /// </summary>
        private bool _Used = false;
        [Category("기본")]
        [Description("점 사용 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public bool Used
        {
            get { return _Used; }
            set
            {
                if (_Used != value)
                {
                    if (ChangeObjectDetail(_Used, value))
                        SetChanged("Used", _Used, value);

                    _Used = value;
                }
            }
        }

        #endregion

        #region Override_Function

        /// <summary>
        /// Resets the four fields directly and then calls ClearChanged, so a reset object reports
        /// no pending changes.
        /// </summary>
        public override void InitProperty()
        {
            _PointStyle = BD_PointStyleFlag.None;
            _PointColor = Color.Black;
            _PointSize = 10.0;
            _Used = false;

            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PointSetting));
        }

        #endregion

        /// <summary>
        /// Returns the first AllProperty entry whose Field, after ToTrimLower, equals propertyName
        /// after the same call, or null.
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
        /// Returns that entry's Unit, or an empty string when no entry matches.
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
