/*
 * Holds a hatch pattern setting as a HwCommStruct: a HatchType with a foreground and a background
 * Color. The colors are public for editing but are serialized through private int properties,
 * which convert with ToArgb on write and FromArgb on read. On read, the value therefore passes
 * through the public setter and its ChangeObjectDetail and SetChanged logic. InitProperty restores
 * the defaults directly and calls ClearChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using sydetro.Type;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class PatternSetting : HwCommStruct
    {
        private HatchType _HatchType = HatchType.HORIZONTAL;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HatchType HatchType
        {
            get { return _HatchType; }
            set
            {
                if (_HatchType != value)
                {
                    if (ChangeObjectDetail(_HatchType, value)) SetChanged("HatchType", _HatchType, value);
                    _HatchType = value;
                }
            }
        }

        /// <summary>
        /// Carries no ProtoMember, so protobuf-net never writes the Color itself;
        /// ForeColorSerialized below stands in for it on the wire.
        /// </summary>
        private Color _ForeColor = Color.Black;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color ForeColor
        {
            get { return _ForeColor; }
            set
            {
                // System.Drawing.Color equality also compares known-color identity, so
                // Color.FromArgb(-16777216) is not == Color.Black even though both have the same
                // ARGB value.
                if (_ForeColor != value)
                {
                    if (ChangeObjectDetail(_ForeColor, value)) SetChanged("ForeColor", _ForeColor, value);
                    _ForeColor = value;
                }
            }
        }
        /// <summary>
        /// Holds tag 2 so the color is written as a single int holding ARGB.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        private int ForeColorSerialized
        {
            // Example: Color.Black gives ToArgb() = -16777216 (0xFF000000 as a signed int), and
            // Color.White gives -1.
            get => ForeColor.ToArgb();
            // Deserializing assigns through the ForeColor setter, so reading the data runs the
            // change path whenever the color differs from the current one.
            set => ForeColor = Color.FromArgb(value);
        }

        private Color _BackColor = Color.White;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color BackColor
        {
            get { return _BackColor; }
            set
            {
                if (_BackColor != value)
                {
                    if (ChangeObjectDetail(_BackColor, value)) SetChanged("BackColor", _BackColor, value);
                    _BackColor = value;
                }
            }
        }
        [ProtoMember(3, IsRequired = true)]
        private int BackColorSerialized
        {
            get => BackColor.ToArgb();
            set => BackColor = Color.FromArgb(value);
        }

        /// <summary>
        /// Sets only identity and version metadata; UseDBAutomation, TableName and UseHistory are
        /// not touched here.
        /// </summary>
        public PatternSetting()
        {
            StructID = 43408;
            ProductID = "SmartDesigner";
            StructVariable = @"PatternSetting";
            StructName = @"주요 공통 블록 - 패턴 설정";
            StructDescription = @"";
            Version = 1;
        }

        public override void InitProperty()
        {
            _HatchType = HatchType.HORIZONTAL;
            _ForeColor = Color.Black;
            _BackColor = Color.White;
            ClearChanged();
        }

        /// <summary>
        /// Uses typeof(PatternSetting) so AllProperty reflects this class's properties.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(PatternSetting));
        }
    }
}
